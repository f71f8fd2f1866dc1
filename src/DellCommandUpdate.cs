/*
 * Runs Dell's updater off the UI thread. Execute disables the form's buttons, builds a fresh
 * BackgroundWorker and starts it. The worker's DoWork runs Payload, which downloads the package
 * and then calls dcu-cli to apply updates with rebooting disabled. RunWorkerCompleted turns the
 * buttons back on. Payload logs any exception instead of rethrowing it, so the completed handler
 * sees no error.
 */
using System;
using System.ComponentModel;
using Serilog;

namespace QiToolkit.Classes
{
    /// <summary>
    /// Gets Dell Command | Update through the toolkit's package list and applies the vendor's
    /// updates with its command-line tool.
    /// </summary>
    public static class DellCommandUpdate
    {
        /// <summary>
        /// Replaced on each Execute call, which drops the reference to the previous worker.
        /// </summary>
        public static BackgroundWorker DellCommandUpdateThread;

        public static void CreateBackgroundWorker()
        {
            DellCommandUpdateThread = new BackgroundWorker();
            DellCommandUpdateThread.DoWork += DellCommandUpdateThread_DoWork;
            DellCommandUpdateThread.RunWorkerCompleted += DellCommandUpdateThread_RunWorkerCompleted;
        }

        public static void DellCommandUpdateThread_DoWork(object sender, DoWorkEventArgs e)
        {
            Payload();
        }

        public static void DellCommandUpdateThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GlobalFunctions.EnableButtons();
        }

        /// <summary>
        /// The package entry extracts the tool into ScriptPath\Dell\Command Update, where it is run.
        /// </summary>
        public static void Payload()
        {
            try
            {
                GlobalFunctions.UpdateLogBox("Downloading Dell Command Update");
                GlobalFunctions.PackageDownloader("Dell_Command_Update");
                GlobalFunctions.UpdateLogBox("Applying Dell updates");
                // The executable path is quoted because "Command Update" contains a space.
                // ScriptPath must end with a separator, since nothing is inserted before "Dell".
                GlobalFunctions.RunCommand("\"" + GlobalVar.ScriptPath + "Dell\\Command Update\\dcu-cli.exe\" /applyUpdates -reboot=disable");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Dell Command Update");
                Log.Error(ex.Message);
            }
        }

        public static void Execute()
        {
            GlobalFunctions.DisableButtons();
            CreateBackgroundWorker();
            DellCommandUpdateThread.RunWorkerAsync();
        }
    }
}
