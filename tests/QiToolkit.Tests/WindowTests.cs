/*
 * Drives the toolkit's main window through the Window helper: one test reads the system-info grid
 * and control states after load, the other clicks the restore-point button and checks the log, a
 * re-enabled button and the written script.
 */
using System.IO;
using System.Windows.Forms;
using QiToolkit.Classes;
using Xunit;

namespace QiToolkit.Tests
{
    public class WindowTests
    {
        [Fact]
        public void LoadFillsTheGridAndSetsTheButtons()
        {
            Assert.Equal("4242", Window.On(() => Window.Get<DataGridView>("SystemInfoDataGridView").Rows[0].Cells[1].Value));
            Assert.Equal("AgentID", Window.On(() => Window.Get<DataGridView>("SystemInfoDataGridView").Rows[0].Cells[0].Value));
            Assert.True(Window.On(() => Window.Get<Button>("InstallAutomate").Enabled));
            Assert.False(Window.On(() => Window.Get<Button>("ReInstallAutomate").Enabled));
            Assert.False(Window.On(() => Window.Get<ProgressBar>("TotalProgress").Visible));
            Assert.False(Window.On(() => Window.Get<GroupBox>("BuiltIngroupBox").Visible));
        }

        [Fact]
        public void RestorePointDisablesTheButtonsWritesTheScriptAndRunsIt()
        {
            var script = GlobalVar.ScriptPath + "\\Scripts\\Create_Restore_Point.ps1";
            // Deleting the script first means the final read passes only if the click wrote it
            // again; File.Delete does not throw when the file is absent.
            File.Delete(script);
            Window.ClearLog();

            Assert.False(Window.Click("RestorePointButton"));
            Window.WaitForLog("RestorePoint -Description 'Qi-Toolkit Created Restore Point'");
            Window.WaitForEnabled("InstallSoftware");

            Assert.Contains("function RestorePoint", File.ReadAllText(script));
        }
    }
}
