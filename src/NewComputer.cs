/*
 * Runs a fixed set of setup tasks for a new machine on a BackgroundWorker. First comes
 * DellCommandUpdate.Payload when the manufacturer matches, then removal of every installed package
 * from the same 17-name list BuiltInApps offers, then ChocoInstall with dotnet3.5. Execute
 * disables the buttons and starts the worker, and the completion handler enables them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Serilog;

namespace QiToolkit.Classes
{
    public static class NewComputer
    {
        public static BackgroundWorker NewComputerThread;

        public static void CreateBackgroundWorker()
        {
            NewComputerThread = new BackgroundWorker();
            NewComputerThread.DoWork += NewComputerThread_DoWork;
            NewComputerThread.RunWorkerCompleted += NewComputerThread_RunWorkerCompleted;
        }

        /// <summary>
        /// A failure in the manufacturer step is logged, and winApps and ChocoInstall still run
        /// because they sit outside that try block.
        /// </summary>
        public static void NewComputerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Ordinal, case-sensitive substring match. A null Manufacturer throws, which is
                // logged, and the later steps still run.
                if (SystemData.Manufacturer.Contains("Dell"))
                {
                    GlobalFunctions.DisableButtons();
                    DellCommandUpdate.Payload();
                }
                else { GlobalFunctions.UpdateLogBox("Dell Hardware Not Detected"); }
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Dell Command Update Execute: New Computer Tasks");
                Log.Error(ex.Message);
            }
            winApps();
            SoftwareInstalls.ChocoInstall("dotnet3.5");
        }

        public static void NewComputerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GlobalFunctions.EnableButtons();

        }

        /// <summary>
        /// Removes every listed package that Get-AppxPackage finds, with no checkbox selection,
        /// using the same listing and removal scripts as BuiltInApps. Any exception, including one
        /// from a single removal, is logged and ends the remaining removals.
        /// </summary>
        public static void winApps()
        {
            try
            {
                List<object> appList = new List<object>();
                string listBuilder = GlobalFunctions.ReturnCommand(@"powershell.exe -ExecutionPolicy Bypass -command ""$AppsList = 'Microsoft.3DBuilder', 'microsoft.windowscommunicationsapps', 'Microsoft.MicrosoftOfficeHub', 'Microsoft.SkypeApp', 'Microsoft.Getstarted', 'Microsoft.ZuneMusic', 'Microsoft.MicrosoftSolitaireCollection', 'Microsoft.ZuneVideo', 'Microsoft.Office.OneNote', 'Microsoft.People', 'Microsoft.XboxApp', 'Microsoft.Messaging', 'Microsoft.Microsoft3DViewer', 'Microsoft.WindowsFeedbackHub', 'Microsoft.GetHelp', 'Microsoft.OneConnect', 'Microsoft.BingWeather'; $apps = @(); ForEach ($App in $AppsList) { if ((Get-AppxPackage $App).PackageFullName) { $apps += $app; } } $apps -join ',';""");


                foreach (object s in listBuilder.Split(','))
                {
                    appList.Add(s);
                }

                // An empty result splits to one empty entry, so only that listing is skipped.
                if (listBuilder != "")
                {
                    foreach (string AppName in appList)
                    {
                        GlobalFunctions.UpdateLogBox("Removing " + AppName);
                        GlobalFunctions.RunCommand(@"powershell.exe -ExecutionPolicy Bypass -command ""$app = '" +
                            AppName.Replace("'", "''").Replace("\"", "") + @"'; $PackageFullName = (Get-AppxPackage $App).PackageFullName; $ProPackageFullName = (Get-AppxProvisionedPackage -online | Where-Object { $_.Displayname -eq $App }).PackageName; if ($PackageFullName) {remove-AppxPackage -package $PackageFullName} if ($ProPackageFullName) {Remove-AppxProvisionedPackage -online -packagename $ProPackageFullName; } """);

                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Win10 Apps: New Computer Tastsk");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Buttons stay disabled until NewComputerThread_RunWorkerCompleted, which runs whether or
        /// not any step failed.
        /// </summary>
        public static void Execute()
        {
            GlobalFunctions.DisableButtons();
            CreateBackgroundWorker();
            NewComputerThread.RunWorkerAsync();
        }
    }
}
