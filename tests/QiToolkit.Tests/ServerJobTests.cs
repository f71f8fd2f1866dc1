using System.IO;
using System.Windows.Forms;
using QiToolkit.Classes;
using Xunit;

namespace QiToolkit.Tests
{
    /// <summary>
    /// The jobs that reach the toolkit's servers and Shodan, through the server stand-in.
    /// </summary>
    public class ServerJobTests
    {
        [Fact]
        public void OfficeAsksForAVersionThenDownloadsExtractsAndSetsUpBusiness()
        {
            Window.Do(() =>
            {
                Window.Get<CheckBox>("Office365Checkbox").Checked = true;
                Window.Get<ComboBox>("comboBox365").SelectedIndex = 0;
            });
            Window.ClearLog();
            Window.Click("InstallSoftware");
            Window.WaitForEnabled("InstallSoftware");
            Assert.Contains("Please select a valid office version", Window.Log);

            var archive = GlobalVar.ScriptPath + "Office 365\\Business\\x64\\Office 365 Business x64.zip";
            File.Delete(GlobalVar.ScriptPath + "7za.exe");
            File.Delete(archive + ".001");
            File.Delete(archive + ".002");
            Window.Do(() =>
            {
                Window.Get<CheckBox>("Office365Checkbox").Checked = true;
                Window.Get<ComboBox>("comboBox365").SelectedItem = "Office 365 Business";
            });
            Window.ClearLog();
            Window.Click("InstallSoftware");
            Window.WaitForLog("configuration-Office365-x64.xml");
            Window.WaitForEnabled("InstallSoftware");

            Assert.Contains("part 2 of Office_365_Business_x64", File.ReadAllText(archive + ".002"));
            Assert.True(File.Exists(archive + ".001"));
            Assert.True(File.Exists(GlobalVar.ScriptPath + "7za.exe"));
            Assert.Contains("Office 365 Business x64.zip.001\" -aoa -oC:\\office365", Window.Log);
            Assert.Contains("setup.exe /Configure", Window.Log);
        }

        [Fact]
        public void Windows10UpgradeDownloadsExtractsAndRunsSetup()
        {
            File.Delete(Windows.Destination);
            Window.ClearLog();

            Assert.False(Window.Click("Win10UpgradeBtn"));
            Window.WaitForLog("setup.exe\" /auto upgrade /Compat IgnoreWarning /migratedrivers all");
            Window.WaitForEnabled("Win10UpgradeBtn");

            Assert.Contains("Windows 10 2004 x64 upgrade archive", File.ReadAllText(Windows.Destination));
            Assert.Contains("Win10 2004 x64.zip\" -aoa", Window.Log);
        }

        [Fact]
        public void DellCommandUpdateDownloadsAndAppliesUpdates()
        {
            Window.ClearLog();

            Assert.False(Window.Click("DellUpdateButton"));
            Window.WaitForLog("dcu-cli.exe\" /applyUpdates -reboot=disable");
            Window.WaitForEnabled("DellUpdateButton");

            Assert.Contains("Dell Command Update.zip\" -aoa", Window.Log);
        }

        [Fact]
        public void ShodanGivesMyIPThenLooksUpHostsAndSearches()
        {
            Window.Click("MyIPButton");
            Assert.Equal("127.0.0.1", Window.On(() => Window.Get<TextBox>("shodanIPTextBox").Text));

            Window.ClearLog();
            Window.Click("queryShodanButton");
            Assert.Contains("\"org\": \"Loopback\"", Window.Log);

            Window.Do(() => Window.Get<TextBox>("shodanIPTextBox").Text = "192.0.2.99");
            Window.Click("queryShodanButton");
            Assert.Contains("No information available for that IP.", Window.Log);

            Window.Do(() => Window.Get<TextBox>("shodanIPTextBox").Text = "mail");
            Window.Click("queryShodanButton");
            Assert.Contains("mail.example.com", Window.Log);
            Assert.Contains("\"total\": 1", Window.Log);
        }

        [Fact]
        public void CheckForUpdatesSaysWhenThisIsTheNewestVersion()
        {
            Window.ClearLog();
            Window.Do(() => ((MenuStrip)Window.Get<Control>("menuStrip1")).Items[0].PerformClick());
            Assert.Contains("You are on the most recent version available (1.0.0)", Window.Log);
        }
    }
}
