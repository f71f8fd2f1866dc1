/*
 * Downloads, unpacks and starts a Windows 10 upgrade in the background. Upgrade disables the
 * buttons, sets the total progress bar and starts a BackgroundWorker. Its DoWork handler makes the
 * folder, downloads the archive from Source to Destination, extracts it into that same folder and
 * runs setup with Argument. The completion handler turns the buttons back on. All paths are built
 * from Win10Version, GlobalVar.ScriptPath and GlobalVar.OSBitVersion.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Serilog;

namespace QiToolkit.Classes
{
    public static class Windows
    {
        public static string Win10Version => "2004";
        public static string Software => "Win10 " + Win10Version;
        public static string Source => GlobalVar.QiBitly +
            "AutoMate/Microsoft/Windows/" +
            Win10Version + "_Upgrade/Win10_" +
            Win10Version + "_" +
            GlobalVar.OSBitVersion + ".zip";

        /// <summary>
        /// With Win10Version "2004", this gives ScriptPath + "Windows 10 2004\Win10 2004 " +
        /// OSBitVersion + ".zip", and its folder is where DoWork extracts the files.
        /// </summary>
        public static string Destination => GlobalVar.ScriptPath +
            "Windows 10 " +
            Win10Version + "\\Win10 " +
            Win10Version + " " +
            GlobalVar.OSBitVersion + ".zip";

        /// <summary>
        /// The setup.exe path is wrapped in quotes because its folder name has spaces, and it must
        /// match the folder of Destination, where the archive is extracted.
        /// </summary>
        public static string Argument => "\"" + GlobalVar.ScriptPath +
            "Windows 10 " + Win10Version +
            "\\setup.exe\" /auto upgrade /Compat IgnoreWarning /migratedrivers all";

        public static BackgroundWorker UpgradeThread;

        /// <summary>
        /// The archive is one part, so the total bar is set to one before the worker starts.
        /// </summary>
        public static void Upgrade()
        {
            try
            {
                var fc = new FindControl();
                GlobalFunctions.DisableButtons();
                ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum = 1;
                // A new worker is made on each call and stored in this field, replacing any
                // earlier one.
                UpgradeThread = new BackgroundWorker();
                UpgradeThread.DoWork += UpgradeThread_DoWork;
                UpgradeThread.RunWorkerCompleted += UpgradeThread_RunWorkerCompleted;
                UpgradeThread.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Windows 10 Upgrade Button");
                Log.Error(ex.Message);
            }
        }

        public static void UpgradeThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Each step needs the one before it: the folder must exist for the download, and
                // setup runs only from the extracted files.
                Directory.CreateDirectory(Path.GetDirectoryName(Destination));
                GlobalFunctions.UpdateLogBox("Downloading " + Software);
                GlobalFunctions.DownloadFileFragments(Source, Destination, Software);
                GlobalFunctions.FileExtract(Destination, Path.GetDirectoryName(Destination));
                GlobalFunctions.RunCommand(Argument);
            }
            catch (Exception ex)
            {
                // Errors are logged here rather than rethrown, so the completed handler still runs
                // and re-enables the buttons.
                Log.Error(ex, "Windows 10 Upgrade");
                Log.Error(ex.Message);
            }
        }

        public static void UpgradeThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GlobalFunctions.EnableButtons();
        }
    }
}
