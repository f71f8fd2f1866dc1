/*
 * Installs Chocolatey packages and optional Office bundles on a BackgroundWorker, driven by the
 * TechInstaller form. InstallSoftware gathers the checked list items into the static Software
 * list, builds a fresh worker, resolves the Office choice, disables the buttons and starts the
 * worker. The worker installs each Software entry with ChocoInstall, then downloads, extracts and
 * runs Office setup if the Office checkbox is checked. On completion the buttons come back and
 * every selection is cleared. Powershell5 and DotNet3_5 reuse the same worker by replacing
 * Software with a one-item list before starting it.
 */
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using System;
using System.IO;
using Serilog;
using Serilog.Sinks.File;
using System.Collections.Generic;
using System.Management;
using System.ComponentModel;
using QiToolkit.Properties;
using RestSharp;

namespace QiToolkit.Classes
{
    class SoftwareInstalls
    {
        /// <summary>
        /// CreateBackgroundWorker replaces this before every run, so each start has exactly one
        /// DoWork handler and one RunWorkerCompleted handler instead of handlers stacking up on a
        /// reused instance.
        /// </summary>
        public static BackgroundWorker SoftwareThread;

        public static void CreateBackgroundWorker()
        {
            SoftwareThread = new BackgroundWorker();
            SoftwareThread.DoWork += new DoWorkEventHandler(SoftwareThread_DoWork);
            SoftwareThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SoftwareThread_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the worker thread and relies on the static Software list and Office fields that
        /// the caller prepared before RunWorkerAsync. The Office step runs only if the checkbox is
        /// checked at this moment.
        /// </summary>
        public static void SoftwareThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FindControl FormFind = new FindControl();
                // Packages install one at a time in list order. ChocoInstall catches and logs its
                // own failures, so one failing package doesn't stop the rest.
                foreach (object application in Software)
                {

                    ChocoInstall(application.ToString());

                }
                if (((CheckBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "Office365Checkbox")).Checked)
                {
                    // OfficeDownload is null when GetOfficeCommands found no usable choice, for
                    // example "--Select--" or Office 2019 Standard on a 32-bit system; in that
                    // case the user gets a message instead of an install.
                    if (OfficeDownload != null)
                    {
                        // The downloader receives only the package name, such as
                        // Office_2019_Standard.
                        GlobalFunctions.PackageDownloader(OfficeDownload);
                        GlobalFunctions.UpdateLogBox("Extracting " + OfficeExtract + " To " + Environment.GetEnvironmentVariable("SystemDrive") + "\\office365");
                        // Extraction reads OfficeExtract with .001 appended, e.g. ...\Office 2019
                        // Standard.zip.001. It extracts into %SystemDrive%\office365, the same
                        // folder OfficeExe later starts setup.exe from.
                        GlobalFunctions.FileExtract(OfficeExtract + ".001", Environment.GetEnvironmentVariable("SystemDrive") + "\\office365");
                        GlobalFunctions.RunCommand(OfficeExe);
                    }
                    else
                    {
                        GlobalFunctions.UpdateLogBox("Please select a valid office version");
                    }
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "BackGround Software");
                Log.Error(ee.Message);
            }
        }

        /// <summary>
        /// DoWork catches its own errors, so this runs after every run. It turns the buttons back
        /// on and unchecks every list item and the Office box, so a second click doesn't repeat the
        /// last run.
        /// </summary>
        public static void SoftwareThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                FindControl FormFind = new FindControl();
                GlobalFunctions.EnableButtons();

                for (int listBoxCount = 0; listBoxCount < ((CheckedListBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "SoftwareListBox")).Items.Count; listBoxCount++)
                {

                    ((CheckedListBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "SoftwareListBox")).SetItemChecked(listBoxCount, false);
                }
                if (((CheckBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "Office365Checkbox")).Checked)
                {
                    ((CheckBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "Office365Checkbox")).Checked = false;
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Software Update Complete");
                Log.Error(ee.Message);
            }
        }


        /// <summary>
        /// Set on the calling thread and read by DoWork; each entry is passed to Chocolatey as its
        /// ToString text.
        /// </summary>
        public static List<object> Software { get; set; }
        public static string OfficeDownload { get; set; }
        public static string OfficeExtract { get; set; }
        public static string OfficeExe { get; set; }

        /// <summary>
        /// Installs Chocolatey first when choco.exe is not found under ProgramData\chocolatey\bin.
        /// It then runs choco upgrade for the one package, with -y so no prompt waits for input.
        /// </summary>
        public static void ChocoInstall(string application)
        {
            try
            {

                if (!File.Exists(@"C:\ProgramData\chocolatey\bin\choco.exe"))
                {
                    GlobalFunctions.RunCommand("powershell.exe -ExecutionPolicy Bypass -command \"[Net.ServicePointManager]::SecurityProtocol = [Net.SecurityProtocolType]::Tls12; (new-object Net.WebClient).DownloadString('https://chocolatey.org/install.ps1') | iex;\"");
                }
                // The package name is concatenated unquoted, so it must be a single Chocolatey
                // package id such as dotnet3.5 or powershell4.
                GlobalFunctions.RunCommand("C:\\ProgramData\\chocolatey\\choco.exe Upgrade " + application + " -y");
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Chocolatey");
                Log.Error(ee, ee.Message);
            }

        }


        /// <summary>
        /// Copies the text of each checked SoftwareListBox item into a new list and swaps it into
        /// Software in one assignment. With nothing checked, Software becomes an empty list and
        /// DoWork installs no package.
        /// </summary>
        public static void CompileSoftware()
        {
            try
            {
                FindControl FormFind = new FindControl();
                List<object> softwareList = new List<object>();
                foreach (string checkBoxSelected in ((CheckedListBox)FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "SoftwareListBox")).CheckedItems)
                {
                    softwareList.Add(checkBoxSelected);
                }
                Software = softwareList;
            }
            catch (Exception ee)
            {
                Log.Error(ee, "GetOfficeCommands");
                Log.Error(ee.Message);
            }
        }

        /// <summary>
        /// Maps the combo box text to the download name, archive path and setup command line; an
        /// unknown choice leaves OfficeDownload null, so an earlier choice isn't installed again.
        /// </summary>
        public static void GetOfficeCommands(string Office)
        {
            try
            {
                OfficeDownload = null;
                switch (Office)
                {
                    case "--Select--":
                        break;
                    case "Office 365 Business":
                        // The package name and archive path include the OS bit version, so each
                        // bitness gets its own package. Both 365 editions share one setup command
                        // and choose their configuration XML by bit version.
                        OfficeDownload = "Office_365_Business_" + GlobalVar.OSBitVersion;
                        OfficeExtract = GlobalVar.ScriptPath + "Office 365\\Business\\" + GlobalVar.OSBitVersion + "\\Office 365 Business " + GlobalVar.OSBitVersion + ".zip";
                        OfficeExe = Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\setup.exe /Configure " + Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\configuration-Office365-" + GlobalVar.OSBitVersion + ".xml";
                        break;
                    case "Office 365 ProPlus":
                        OfficeDownload = "Office_365_ProPlus_" + GlobalVar.OSBitVersion;
                        OfficeExtract = GlobalVar.ScriptPath + "Office 365\\ProPlus\\" + GlobalVar.OSBitVersion + "\\Office 365 ProPlus " + GlobalVar.OSBitVersion + ".zip";
                        OfficeExe = Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\setup.exe /Configure " + Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\configuration-Office365-" + GlobalVar.OSBitVersion + ".xml";
                        break;
                    case "Office 2019 Standard":
                        // Office 2019 Standard is set up only on a 64-bit OS; on a 32-bit OS,
                        // OfficeDownload stays null from the reset above.
                        if (Environment.Is64BitOperatingSystem)
                        {
                            OfficeDownload = "Office_2019_Standard";
                            OfficeExtract = GlobalVar.ScriptPath + "Office 2019\\Standard\\" + GlobalVar.OSBitVersion + "\\Office 2019 Standard.zip";
                            OfficeExe = Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\setup.exe /Configure " + Environment.GetEnvironmentVariable("SystemDrive") + "\\office365\\configuration-Office2019.xml";
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "GetOfficeCommands");
                Log.Error(ee.Message);
            }

        }

        /// <summary>
        /// The order matters: CompileSoftware and GetOfficeCommands fill the static fields that
        /// DoWork reads, and the worker must exist before RunWorkerAsync is called.
        /// </summary>
        public static void InstallSoftware()
        {
            try
            {
                FindControl FormFind = new FindControl();
                CompileSoftware();
                CreateBackgroundWorker();
                // The Office fields are resolved whenever the checkbox is enabled, even if it is
                // unchecked; DoWork checks the Checked state before it uses them.
                if (FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "Office365Checkbox").Enabled) { GetOfficeCommands(FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "comboBox365").Text); }

                GlobalFunctions.DisableButtons();
                SoftwareThread.RunWorkerAsync();
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Software Install Button");
                Log.Error(ee.Message);
            }

        }

        /// <summary>
        /// Reads the Windows build and the installed PowerShell version from the registry, and
        /// below 5.1 queues a Chocolatey upgrade on the software worker. Build 7600 only gets a
        /// Service Pack 1 message; builds 7601 and above continue. Lower builds or missing keys end
        /// without a message.
        /// </summary>
        public static void Powershell5()
        {
            try
            {
                RegistryKey Osname = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\");
                if (Osname != null)
                {
                    object RegOsVersion = Osname.GetValue("CurrentBuild");
                    Osname.Close();
                    if (RegOsVersion != null)
                    {
                        int versionHolder = Convert.ToInt32(RegOsVersion);
                        if (versionHolder == 7600)
                        {
                            GlobalFunctions.UpdateLogBox("Please install Service Pack 1 to become compatible.");
                        }
                        else if (versionHolder >= 7601)
                        {
                            // PowerShell 3 and later keep their engine key under 3; without it,
                            // PowerShell 2 is read from the key under 1.
                            RegistryKey Pshell = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\PowerShell\3\PowerShellEngine\") ?? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\PowerShell\1\PowerShellEngine\");
                            if (Pshell != null)
                            {
                                object RegPowershell = Pshell.GetValue("PowerShellVersion");
                                Pshell.Close();
                                if (RegPowershell != null)
                                {
                                    // The versions are compared as Version values, not as text.
                                    // For example, 5.1.14409.1005 counts as at least 5.1 and
                                    // reports that PowerShell 5 is already present, while 4.0
                                    // queues the Powershell package.
                                    Version RegPshell = new Version(RegPowershell as string);

                                    if (RegPshell < new Version("5.1"))
                                    {
                                        CreateBackgroundWorker();
                                        Software = new List<object>();
                                        // Equality holds only when the registry string is exactly
                                        // 3.0, because Version("3.0") has no build or revision. In
                                        // that case the user must agree to upgrade to version 4
                                        // first.
                                        if (RegPshell == new Version("3.0"))
                                        {
                                            var DialogResult = MessageBox.Show("Powershell 3 detected, You must upgrade to 4 prior to 5. Would you like to upgrade to version 4 now?", "Powershell 4", MessageBoxButtons.YesNo);
                                            if (DialogResult == DialogResult.Yes)
                                            {
                                                GlobalFunctions.UpdateLogBox("powershell4");
                                                Software.Add("powershell4");
                                                SoftwareThread.RunWorkerAsync();
                                                GlobalFunctions.DisableButtons();
                                            }

                                            else if (DialogResult == DialogResult.No)
                                            {

                                                GlobalFunctions.UpdateLogBox("Upgrade Canceled");
                                            }
                                        }
                                        else
                                        {
                                            GlobalFunctions.UpdateLogBox("Powershell");
                                            Software.Add("Powershell");
                                            SoftwareThread.RunWorkerAsync();
                                            GlobalFunctions.DisableButtons();
                                        }

                                    }
                                    else
                                    {
                                        GlobalFunctions.UpdateLogBox("Powershell 5 already detected");
                                    }

                                }

                            }
                        }
                    }
                }

            }
            catch (Exception ee)
            {
                Log.Error(ee, "Powershell Button");
                Log.Error(ee.Message);
            }
        }

        public static void DotNet3_5()
        {
            try
            {
                // Queues dotnet3.5 as the only entry of Software, which is the list DoWork
                // installs from.
                var FeatureList = new List<object>();
                {

                    GlobalFunctions.UpdateLogBox("dotnet3.5");
                    FeatureList.Add("dotnet3.5");
                    CreateBackgroundWorker();
                    Software = FeatureList;
                    SoftwareThread.RunWorkerAsync(FeatureList);
                    GlobalFunctions.DisableButtons();
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Dotnet 3.5 Button");
                Log.Error(ee.Message);
            }
        }
    }
}
