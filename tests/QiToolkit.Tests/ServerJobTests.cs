using System;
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
        static string InstallOffice(string version)
        {
            Window.Do(() =>
            {
                Window.Get<CheckBox>("Office365Checkbox").Checked = true;
                Window.Get<ComboBox>("comboBox365").SelectedItem = version;
            });
            Window.ClearLog();
            Window.Click("InstallSoftware");
            Window.WaitForEnabled("InstallSoftware");
            return Window.Log;
        }

        [Fact]
        public void OfficeAsksForAVersionThenDownloadsExtractsAndSetsUpBusiness()
        {
            Assert.Contains("Please select a valid office version", InstallOffice("--Select--"));

            var archive = GlobalVar.ScriptPath + "Office 365\\Business\\x64\\Office 365 Business x64.zip";
            File.Delete(GlobalVar.ScriptPath + "7za.exe");
            File.Delete(archive + ".001");
            File.Delete(archive + ".002");
            var log = InstallOffice("Office 365 Business");

            Assert.Contains("part 2 of Office_365_Business_x64", File.ReadAllText(archive + ".002"));
            Assert.True(File.Exists(archive + ".001"));
            Assert.True(File.Exists(GlobalVar.ScriptPath + "7za.exe"));
            Assert.Contains("Office 365 Business x64.zip.001\" -aoa -oC:\\office365", log);
            Assert.Contains("setup.exe /Configure", log);

            // Going back to no version doesn't install the earlier one again.
            Assert.Contains("Please select a valid office version", InstallOffice("--Select--"));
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

            // With the archive gone from the server, the job ends instead of retrying for ever.
            var served = Path.Combine(Environment.GetEnvironmentVariable("QI_PACKAGES"), "AutoMate/Microsoft/Windows/2004_Upgrade/Win10_2004_x64.zip");
            File.Move(served, served + ".gone");
            Window.Click("Win10UpgradeBtn");
            Window.WaitForEnabled("Win10UpgradeBtn");
            File.Move(served + ".gone", served);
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
