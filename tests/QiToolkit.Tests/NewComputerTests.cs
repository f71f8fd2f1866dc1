using System.IO;
using QiToolkit.Classes;
using Xunit;

namespace QiToolkit.Tests
{
    public class NewComputerTests
    {
        [Fact]
        public void RemovesTheOneInstalledAppThenInstallsDotNetAndSkipsAnEmptyListing()
        {
            SystemData.Manufacturer = "Unknown";
            Window.SetInstalledApps("Microsoft.ZuneMusic");
            Window.ClearLog();

            Assert.False(Window.Click("NewComputerButton"));
            Window.WaitForLog("choco.exe Upgrade dotnet3.5 -y");
            Window.WaitForEnabled("NewComputerButton");

            Assert.Contains("Dell Hardware Not Detected", Window.Log);
            Assert.Contains("Removing Microsoft.ZuneMusic", Window.Log);
            Assert.Empty(File.ReadAllLines(Window.AppsState));

            Window.ClearLog();
            Window.Click("NewComputerButton");
            Window.WaitForLog("choco.exe Upgrade dotnet3.5 -y");
            Window.WaitForEnabled("NewComputerButton");
            Assert.DoesNotContain("Removing", Window.Log);
        }

        [Fact]
        public void OnDellHardwareRunsDellCommandUpdateFirst()
        {
            SystemData.Manufacturer = "Dell Inc.";
            Window.SetInstalledApps();
            Window.ClearLog();

            Window.Click("NewComputerButton");
            Window.WaitForLog("choco.exe Upgrade dotnet3.5 -y");
            Window.WaitForEnabled("NewComputerButton");

            var log = Window.Log;
            Assert.InRange(log.IndexOf("dcu-cli.exe\" /applyUpdates"), 0, log.IndexOf("choco.exe Upgrade dotnet3.5"));
        }
    }
}
