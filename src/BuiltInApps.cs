/*
 * Lets the user pick preinstalled Windows app packages to remove, using one BackgroundWorker for
 * two jobs chosen by the shared Removing flag. Open shows the panel and starts the worker with
 * Removing still false, so the worker lists which of 17 known packages are installed into
 * Win10List. The completion handler then enables and checks their boxes. Execute copies the
 * checked boxes into RemoveWin10Apps, sets Removing and starts the worker, which runs one
 * PowerShell removal per name; the completion handler then disables and unchecks those boxes,
 * clears Removing and re-enables the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Serilog;

namespace QiToolkit.Classes
{
    class BuiltInApps
    {
        /// <summary>
        /// Holds the worker of the latest Open or Execute call. Each call replaces it with a fresh
        /// one from CreateBackgroundWorker, so handlers are attached once per worker and never
        /// stack up.
        /// </summary>
        public static BackgroundWorker BuiltInAppsThread;

        /// <summary>
        /// Must run before each RunWorkerAsync in this class because it builds the worker and
        /// subscribes both handlers. DoWork then runs on a thread-pool thread. RunWorkerCompleted
        /// is raised back on the starting thread when that thread has a UI synchronization context,
        /// such as the form's thread.
        /// </summary>
        public static void CreateBackgroundWorker()
        {
            BuiltInAppsThread = new BackgroundWorker();
            BuiltInAppsThread.DoWork += BuiltInAppsThread_DoWork;
            BuiltInAppsThread.RunWorkerCompleted += BuiltInAppsThread_RunWorkerCompleted;
        }
        /// <summary>
        /// Selects the worker's job: false lists installed packages, true removes RemoveWin10Apps.
        /// Both DoWork and RunWorkerCompleted read it, so it must not change while a worker runs.
        /// Only Execute sets it, and only the removal branch of the completion handler clears it.
        /// </summary>
        public static bool Removing
        {
            get; set;
        }
        /// <summary>
        /// The package names chosen for removal. Win10AppRemoval rebuilds it before the worker
        /// starts, and both the worker loop and the completion handler then read it.
        /// </summary>
        public static List<object> RemoveWin10Apps
        {
            get; set;
        }
        /// <summary>
        /// Names from the latest listing; it holds one empty entry when none of the listed packages
        /// is installed. Written on the worker thread and read by the completion handler after the
        /// worker finishes.
        /// </summary>
        public static List<object> Win10List
        {
            get; set;
        }

        /// <summary>
        /// Starts the listing job: disables the app's buttons, shows the selection group box and
        /// the wait labels, then runs the worker. Removing is not touched here, so the worker lists
        /// only while it is still false. Any exception before RunWorkerAsync is logged and the
        /// worker does not start.
        /// </summary>
        public static void Open()
        {
            try
            {
                var Ctrl = new FindControl();
                CreateBackgroundWorker();
                GlobalFunctions.DisableButtons();
                ((GroupBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "BuiltIngroupBox")).Visible = true;
                ((Label)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PleaseWaitLabel")).Visible = true;
                ((Label)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PopulatingListLabel")).Visible = true;

                // Returns at once; the wait labels stay visible until RunWorkerCompleted hides
                // them.
                BuiltInAppsThread.RunWorkerAsync();
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Remove Win 10 Built-in Apps Checkbox Clicked");
                Log.Error(ex.Message);
            }
        }
        /// <summary>
        /// Starts the removal job from the current checkbox states and hides the selection group
        /// box while the worker runs. Buttons come back only through the removal branch of the
        /// completion handler. An exception is logged, and if it comes before RunWorkerAsync no
        /// removal runs.
        /// </summary>
        public static void Execute()
        {
            try
            {
                var Ctrl = new FindControl();

                CreateBackgroundWorker();
                GlobalFunctions.DisableButtons();
                // Must run before Removing is set and the worker started, so RemoveWin10Apps holds
                // this run's selection.
                Win10AppRemoval();
                // Set before RunWorkerAsync so DoWork takes the removal branch; the completion
                // handler sets it back to false.
                Removing = true;
                BuiltInAppsThread.RunWorkerAsync();
                ((GroupBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "BuiltIngroupBox")).Visible = false;
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Built In Execute");
                Log.Error(ex.Message);
            }
        }
        /// <summary>
        /// Runs on the worker thread when Removing is false. Asks PowerShell which of 17 package
        /// names Get-AppxPackage reports with a package full name, then stores each comma-separated
        /// name from the output as one entry. An exception from the command propagates to DoWork,
        /// which logs it.
        /// </summary>
        public static void PopulateBuiltIn()
        {

            List<object> appList = new List<object>();
            // Set before the listing runs, so a listing that fails leaves an empty list and not
            // the last one or none.
            Win10List = appList;
            // The script joins the installed names with commas in the listed order. For example,
            // if only Microsoft.People and Microsoft.BingWeather are present, the output
            // Microsoft.People,Microsoft.BingWeather splits into two entries.
            string listBuilder = GlobalFunctions.ReturnCommand(@"powershell.exe -ExecutionPolicy Bypass -command ""$AppsList = 'Microsoft.3DBuilder', 'microsoft.windowscommunicationsapps', 'Microsoft.MicrosoftOfficeHub', 'Microsoft.SkypeApp', 'Microsoft.Getstarted', 'Microsoft.ZuneMusic', 'Microsoft.MicrosoftSolitaireCollection', 'Microsoft.ZuneVideo', 'Microsoft.Office.OneNote', 'Microsoft.People', 'Microsoft.XboxApp', 'Microsoft.Messaging', 'Microsoft.Microsoft3DViewer', 'Microsoft.WindowsFeedbackHub', 'Microsoft.GetHelp', 'Microsoft.OneConnect', 'Microsoft.BingWeather'; $apps = @(); ForEach ($App in $AppsList) { if ((Get-AppxPackage $App).PackageFullName) { $apps += $app; } } $apps -join ',';""");

            // With nothing installed the output splits to a single empty entry; that entry
            // matches no case and enables no checkbox.
            foreach (object s in listBuilder.Split(','))
            {
                appList.Add(s);
            }

        }

        /// <summary>
        /// Reads 17 checkboxes on the TechInstaller form and collects, in this fixed order, the
        /// package name of each checked one into RemoveWin10Apps. It reads WinForms controls, so it
        /// belongs on the UI thread, and Execute calls it before starting the worker. With no box
        /// checked, RemoveWin10Apps becomes an empty list and the removal worker runs no commands.
        /// </summary>
        public static void Win10AppRemoval()
        {
            var Ctrl = new FindControl();
            List<object> removeList = new List<object>();

            // Each name here must match, case included, a case in the removal switch of
            // RunWorkerCompleted, or that box is not disabled after removal. The mail and calendar
            // name is all lower case in the script, here and in both switches.
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDBuildercheckbox")).Checked) { removeList.Add("Microsoft.3DBuilder"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDViewerCheckbox")).Checked) { removeList.Add("Microsoft.Microsoft3DViewer"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "CalendarMailcheckBox")).Checked) { removeList.Add("microsoft.windowscommunicationsapps"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "feedBackHubCheckbox")).Checked) { removeList.Add("Microsoft.WindowsFeedbackHub"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "getHelpCheckBox")).Checked) { removeList.Add("Microsoft.GetHelp"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetOfficecheckBox")).Checked) { removeList.Add("Microsoft.MicrosoftOfficeHub"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetSkypecheckBox")).Checked) { removeList.Add("Microsoft.SkypeApp"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetStartedcheckBox")).Checked) { removeList.Add("Microsoft.Getstarted"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GrooveMusiccheckBox")).Checked) { removeList.Add("Microsoft.ZuneMusic"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "SolitairecheckBox")).Checked) { removeList.Add("Microsoft.MicrosoftSolitaireCollection"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MoviesTVcheckBox")).Checked) { removeList.Add("Microsoft.ZuneVideo"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "oneConnectCheckBox")).Checked) { removeList.Add("Microsoft.OneConnect"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "OneNotecheckBox")).Checked) { removeList.Add("Microsoft.Office.OneNote"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PeoplecheckBox")).Checked) { removeList.Add("Microsoft.People"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MessagingCheckbox")).Checked) { removeList.Add("Microsoft.Messaging"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "WeathercheckBox")).Checked) { removeList.Add("Microsoft.BingWeather"); }
            if (((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "XboxcheckBox")).Checked) { removeList.Add("Microsoft.XboxApp");  }

            if (removeList != null)
            {
                RemoveWin10Apps = removeList;
            }
        }

        /// <summary>
        /// Runs on a worker thread and picks its job from Removing. Every exception is caught and
        /// logged here, so RunWorkerCompleted runs the same way after a failure as after success.
        /// </summary>
        public static void BuiltInAppsThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!Removing)
                {
                    PopulateBuiltIn();
                }
                else
                {

                    // Commands run one at a time in list order. If one call throws, the catch
                    // below ends the loop and the remaining names are not attempted.
                    foreach (string AppName in RemoveWin10Apps)
                    {
                        GlobalFunctions.UpdateLogBox("Removing " + AppName);
                        // The name goes inside a single-quoted PowerShell string, so single quotes
                        // are doubled (a'b becomes 'a''b'). Double quotes, which would close the
                        // -command argument, are dropped. The script removes the package for the
                        // current user when Get-AppxPackage finds it. It also removes the
                        // provisioned copy, matched by display name, when one exists, so new user
                        // profiles do not get it; each step is skipped when nothing is found.
                        GlobalFunctions.RunCommand(@"powershell.exe -ExecutionPolicy Bypass -command ""$app = '" +
                            AppName.Replace("'", "''").Replace("\"", "") + @"'; $PackageFullName = (Get-AppxPackage $App).PackageFullName; $ProPackageFullName = (Get-AppxProvisionedPackage -online | Where-Object { $_.Displayname -eq $App }).PackageName; if ($PackageFullName) {remove-AppxPackage -package $PackageFullName} if ($ProPackageFullName) {Remove-AppxProvisionedPackage -online -packagename $ProPackageFullName; } """);

                    }
                    
                }

            }
            catch(Exception ex)
            {
                Log.Error(ex, "Collect Win10Apps");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Raised after DoWork returns; when the worker was started from the form's thread, this
        /// runs on that thread, where the checkboxes can be changed. It updates boxes for the job
        /// Removing names, then, in both jobs, hides the wait labels and enables the panel's Cancel
        /// and Execute buttons.
        /// </summary>
        public static void BuiltInAppsThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var Ctrl = new FindControl();
            if (!Removing)
            {
                // Names that match no case, such as the single empty entry from an empty listing,
                // change nothing. Boxes of packages that are not installed keep whatever state
                // they had.
                foreach (string s in Win10List)
                {
                    switch (s)
                    {
                        // String switches compare ordinally and case-sensitively, so each case
                        // must spell the name exactly as the listing script does.
                        case "Microsoft.3DBuilder":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDBuildercheckbox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDBuildercheckbox")).Checked = true;
                            break;
                        case "microsoft.windowscommunicationsapps":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "CalendarMailcheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "CalendarMailcheckBox")).Checked = true;
                            break;
                        case "Microsoft.MicrosoftOfficeHub":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetOfficecheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetOfficecheckBox")).Checked = true;
                            break;
                        case "Microsoft.SkypeApp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetSkypecheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetSkypecheckBox")).Checked = true;
                            break;
                        case "Microsoft.Getstarted":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetStartedcheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetStartedcheckBox")).Checked = true;
                            break;
                        case "Microsoft.ZuneMusic":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GrooveMusiccheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GrooveMusiccheckBox")).Checked = true;
                            break;
                        case "Microsoft.MicrosoftSolitaireCollection":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "SolitairecheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "SolitairecheckBox")).Checked = true;
                            break;
                        case "Microsoft.ZuneVideo":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MoviesTVcheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MoviesTVcheckBox")).Checked = true;
                            break;
                        case "Microsoft.Office.OneNote":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "OneNotecheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "OneNotecheckBox")).Checked = true;
                            break;
                        case "Microsoft.People":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PeoplecheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PeoplecheckBox")).Checked = true;
                            break;
                        case "Microsoft.XboxApp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "XboxcheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "XboxcheckBox")).Checked = true;
                            break;
                        case "Microsoft.Messaging":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MessagingCheckbox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MessagingCheckbox")).Checked = true;
                            break;
                        case "Microsoft.Microsoft3DViewer":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDViewerCheckbox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDViewerCheckbox")).Checked = true;
                            break;
                        case "Microsoft.WindowsFeedbackHub":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "feedBackHubCheckbox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "feedBackHubCheckbox")).Checked = true;
                            break;
                        case "Microsoft.GetHelp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "getHelpCheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "getHelpCheckBox")).Checked = true;
                            break;
                        case "Microsoft.OneConnect":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "oneConnectCheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "oneConnectCheckBox")).Checked = true;
                            break;
                        case "Microsoft.BingWeather":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "WeathercheckBox")).Enabled = true;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "WeathercheckBox")).Checked = true;
                            break;
                    }
                }
            }
            else
            {
                // Disables and unchecks the box of each selected name, based on the selection list
                // alone and not on any command output.
                foreach (string s in RemoveWin10Apps)
                {
                    switch (s)
                    {
                        case "Microsoft.3DBuilder":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDBuildercheckbox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDBuildercheckbox")).Checked = false;
                            break;
                        case "microsoft.windowscommunicationsapps":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "CalendarMailcheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "CalendarMailcheckBox")).Checked = false;
                            break;
                        case "Microsoft.MicrosoftOfficeHub":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetOfficecheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetOfficecheckBox")).Checked = false;
                            break;
                        case "Microsoft.SkypeApp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetSkypecheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetSkypecheckBox")).Checked = false;
                            break;
                        case "Microsoft.Getstarted":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetStartedcheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GetStartedcheckBox")).Checked = false;
                            break;
                        case "Microsoft.ZuneMusic":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GrooveMusiccheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "GrooveMusiccheckBox")).Checked = false;
                            break;
                        case "Microsoft.MicrosoftSolitaireCollection":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "SolitairecheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "SolitairecheckBox")).Checked = false;
                            break;
                        case "Microsoft.ZuneVideo":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MoviesTVcheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MoviesTVcheckBox")).Checked = false;
                            break;
                        case "Microsoft.Office.OneNote":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "OneNotecheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "OneNotecheckBox")).Checked = false;
                            break;
                        case "Microsoft.People":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PeoplecheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PeoplecheckBox")).Checked = false;
                            break;
                        case "Microsoft.XboxApp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "XboxcheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "XboxcheckBox")).Checked = false;
                            break;
                        case "Microsoft.Messaging":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MessagingCheckbox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "MessagingCheckbox")).Checked = false;
                            break;
                        case "Microsoft.Microsoft3DViewer":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDViewerCheckbox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "threeDViewerCheckbox")).Checked = false;
                            break;
                        case "Microsoft.WindowsFeedbackHub":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "feedBackHubCheckbox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "feedBackHubCheckbox")).Checked = false;
                            break;
                        case "Microsoft.GetHelp":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "getHelpCheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "getHelpCheckBox")).Checked = false;
                            break;
                        case "Microsoft.OneConnect":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "oneConnectCheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "oneConnectCheckBox")).Checked = false;
                            break;
                        case "Microsoft.BingWeather":
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "WeathercheckBox")).Enabled = false;
                            ((CheckBox)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "WeathercheckBox")).Checked = false;
                            break;
                    }
                }

                // Cleared only here, after the UI reflects the removal, so the next Open lists
                // again; the listing path never resets it.
                Removing = false;
                // Only the removal path re-enables the app's buttons. After a listing, the buttons
                // disabled by Open stay disabled and only the two panel buttons below are enabled.
                GlobalFunctions.EnableButtons();
            }

            ((Label)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PleaseWaitLabel")).Visible = false;
            ((Label)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "PopulatingListLabel")).Visible = false;
            ((Button)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "Win10BuiltInCancel")).Enabled = true;
            ((Button)Ctrl.Ctrl(Ctrl.TheForm("TechInstaller"), "Win10BuiltInExecuteButton")).Enabled = true;
        }
    }
}
