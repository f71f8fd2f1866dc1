/*
 * Collects hardware, OS, disk, uptime and network details through WMI, the registry and System.IO,
 * and can create a system restore point on a background worker. GetSystemData fills the static
 * properties; SetSystemData then rebuilds a two-column DataGridView from those cached values plus
 * live GPU, drive, uptime and adapter queries. GetSystemData must therefore run first, or the
 * cached rows show empty values. CreateSystemRestore disables the buttons and starts a worker that
 * writes the embedded restore script to disk and runs a PowerShell command that loads it;
 * completion turns the buttons back on.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Serilog;
using QiToolkit.Properties;
using WUApiLib;

namespace QiToolkit.Classes
{
    public static class SystemData
    {
        /// <summary>
        /// A new instance is created on each CreateSystemRestore call, with its two handlers
        /// attached just before it starts.
        /// </summary>
        public static BackgroundWorker SystemRestoreThread;

        /// <summary>
        /// The script file must exist before the command runs, because the command passed as the
        /// argument reads it from ScriptPath\Scripts. The folder is created on first use, and the
        /// file is overwritten on every run.
        /// </summary>
        public static void SystemRestoreThread_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                if (!Directory.Exists(GlobalVar.ScriptPath + "\\Scripts"))
                {
                    Directory.CreateDirectory(GlobalVar.ScriptPath + "\\Scripts");
                }
                File.WriteAllBytes(GlobalVar.ScriptPath + "\\Scripts\\Create_Restore_Point.ps1", Resources.Create_Restore_Point);
                GlobalFunctions.RunCommand(e.Argument.ToString());
            }
            catch (Exception ee)
            {
                Log.Error(ee, "System Restore Point Worker");
                Log.Error(ee.Message);
            }
        }

        /// <summary>
        /// DoWork catches its own errors, so the buttons come back even when the script fails.
        /// </summary>
        public static void SystemRestoreThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                GlobalFunctions.EnableButtons();
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Restore Point Complete");
                Log.Error(ee.Message);
            }
        }

        public static string Name { get; set; }

        public static string Domain { get; set; }

        public static string Manufacturer { get; set; }
        public static string Make { get; set; }

        public static string Model { get; set; }
        public static string Serial { get; set; }

        public static string OS { get; set; }
        public static string Version { get; set; }

        public static string CPU { get; set; }
        /// <summary>
        /// Total installed memory in bytes, summed by GetSystemData over every physical memory
        /// module.
        /// </summary>
        public static Int64 Ram { get; set; }

        public static string GPU { get; set; }

        public static ISearchResult WindowsUpdates { get; set; }
        public static UpdateCollection SelectedUpdates { get; set; }

        /// <summary>
        /// Computed fresh on every read from WMI's LastBootUpTime; both times are converted to UTC
        /// before subtracting.
        /// </summary>
        public static string UpTime
        {
            get
            {
                ManagementObject mo = new ManagementObject(@"\\.\root\cimv2:Win32_OperatingSystem=@");
                DateTime lastBootUp = ManagementDateTimeConverter.ToDateTime(mo["LastBootUpTime"].ToString());
                string uptime = (DateTime.Now.ToUniversalTime() - lastBootUp.ToUniversalTime()).ToString();
                // When a day or more has passed, the TimeSpan text looks like d.hh:mm:ss.fffffff.
                // For example, 3.04:05:06.1234567 gives 3 days 04 hours 05 minutes.
                Regex myDaysRegex = new Regex(@"(\d+)\.\d+\:\d+\:\d+");
                Regex myHoursRegex = new Regex(@"\d+\.(\d+)\:\d+\:\d+");
                Regex myMinutesRegex = new Regex(@"\d+\.\d+\:(\d+)\:\d+");


                Match days = myDaysRegex.Match(uptime);

                if (days.Success)
                {

                    Match hours = myHoursRegex.Match(uptime);

                    if (hours.Success)
                    {
                        Match minutes = myMinutesRegex.Match(uptime);

                        if (minutes.Success)
                        {
                            return days.Groups[1].Value + " days " + hours.Groups[1].Value + " hours " + minutes.Groups[1].Value + " minutes";
                        }
                    }

                }
                // Under one day the text has no day part, e.g. 04:05:06.1234567, so the patterns
                // don't match and this raw form is returned.
                return (DateTime.Now.ToUniversalTime() - lastBootUp.ToUniversalTime()).ToString();
            }
        }


        /// <summary>
        /// Reads each WMI class in turn into the static properties; where several instances come
        /// back, such as two processors, the last one overwrites the others. A failure outside the
        /// per-field try blocks stops the remaining queries and leaves their properties unchanged.
        /// </summary>
        public static void GetSystemData()
        {
            try
            {
                SelectQuery computer = new SelectQuery("Select * from Win32_ComputerSystem");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(computer))
                {
                    foreach (ManagementObject environment in searcher.Get())
                    {
                        environment.Get();

                        // Each field has its own try block, so one missing property stores the
                        // text null and the following fields are still read.
                        try
                        {
                            Manufacturer = environment["Manufacturer"].ToString();
                        }
                        catch(Exception ee)
                        {
                            Manufacturer = "null";
                            Log.Error(ee, "System Manufacturer = null");
                            Log.Error(ee, ee.Message);
                        }

                        try
                        {
                            Model = environment["Model"].ToString();
                        }
                        catch(Exception ee)
                        {
                            Model = "null";
                            Log.Error(ee, "System Model = null");
                            Log.Error(ee, ee.Message);
                        }

                        try
                        {
                            Make = environment["SystemFamily"].ToString();
                        }
                        catch(Exception ee)
                        {
                            Make = "null";
                            Log.Error(ee, "System Make = null");
                            Log.Error(ee, ee.Message);
                        }

                    }
                }

                SelectQuery serial = new SelectQuery("Select * from Win32_BIOS");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(serial))
                {
                    foreach (ManagementObject environment in searcher.Get())
                    {
                        environment.Get();
                        // A missing serial number also becomes the text null, matching the fields
                        // above.
                        Serial = environment["SerialNumber"]?.ToString() ?? "null";
                    }
                }

                SelectQuery operatingsystem = new SelectQuery("Select * from Win32_OperatingSystem");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(operatingsystem))
                {
                    foreach (ManagementObject environment in searcher.Get())
                    {
                        environment.Get();
                        // The version is kept separately and shown in parentheses after the
                        // caption in the OS row.
                        OS = environment["Caption"].ToString();
                        Version = environment["Version"].ToString();
                    }
                }
                SelectQuery cpu = new SelectQuery("Select * from Win32_Processor");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(cpu))
                {
                    foreach (ManagementObject environment in searcher.Get())
                    {
                        environment.Get();
                        CPU = environment["Name"].ToString();
                    }
                }

                SelectQuery memory = new SelectQuery("Select * from Win32_PhysicalMemory");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(memory))
                {
                    Int64 RamTemp = 0;
                    foreach (ManagementObject environment in searcher.Get())
                    {
                        environment.Get();
                        // Capacity arrives as a string of bytes per module; for example, two
                        // 8589934592-byte modules sum to 17179869184.
                        RamTemp = RamTemp + Int64.Parse(environment["capacity"].ToString());
                    }
                    Ram = RamTemp;
                }

                Name = Environment.MachineName;
                Domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                // An empty domain name is shown as WORKGROUP.
                if (Domain == "") { Domain = "WORKGROUP"; }

            }
            catch (Exception ee)
            {
                Log.Error(ee, "Collecting System Information");
                Log.Error(ee, ee.Message);
            }

        }

        /// <summary>
        /// Clears and refills the grid in a fixed row order: cached identity and hardware values,
        /// then one row per video controller, one per ready drive, uptime, and a block per network
        /// adapter. The GPU, drive and adapter sections each catch their own errors, so a failure
        /// there drops only that section or that adapter.
        /// </summary>
        public static void SetSystemData(DataGridView grid)
        {
            try
            {
                try
                {
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true);

                    // Any failure in this block, including a missing Service key, ends with
                    // AgentID as an empty string.
                    RegistryKey ID = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Labtech\Service");
                    if (ID != null)
                    {
                        Automate.AgentID = Convert.ToString(ID.GetValue("ID"));
                    }
                    ID.Close();
                }
                catch
                {
                    Automate.AgentID = "";
                }


                // Cleared first, so calling this again replaces the rows instead of appending a
                // second copy.
                grid.Rows.Clear();

                grid.Rows.Add("AgentID", Automate.AgentID);
                grid.Rows.Add("ComputerName", Name);
                grid.Rows.Add("Domain", Domain);
                grid.Rows.Add("Manufacturer", Manufacturer);
                grid.Rows.Add("Make", Make);
                grid.Rows.Add("Model", Model);
                grid.Rows.Add("Serial", Serial);
                grid.Rows.Add("OS", OS + " (" + Version + ")");
                grid.Rows.Add("CPU", CPU);
                // Integer division to whole gibibytes truncates: 17179869184 bytes shows as 16 GB,
                // and anything under 1073741824 bytes shows as 0 GB.
                grid.Rows.Add("RAM", (Ram / 1024 / 1024 / 1024) + " GB");

                try
                {
                    SelectQuery Gpu = new SelectQuery("Select * from Win32_VideoController");
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(Gpu))
                    {
                        foreach (ManagementObject environment in searcher.Get())
                        {
                            environment.Get();
                            string DeviceId = environment["DeviceID"].ToString();
                            GPU = environment["Name"].ToString();
                            // Each video controller gets its own row keyed by DeviceID; the GPU
                            // property ends up holding the last name read.
                            grid.Rows.Add(DeviceId, GPU);
                        }
                    }
                }
                catch (Exception ee)
                {
                    Log.Error(ee, "System GPU = Null");
                    Log.Error(ee, ee.Message);
                }
                try
                {
                    DriveInfo[] allDrives = DriveInfo.GetDrives();
                    foreach (DriveInfo d in allDrives)
                    {
                        // Drives that aren't ready, such as an empty removable drive, are skipped
                        // because their sizes can't be read.
                        if (d.IsReady == true)
                        {
                            grid.Rows.Add("Disk " + d.Name, GlobalFunctions.ByteSize(d.TotalFreeSpace) + " Free out of " + GlobalFunctions.ByteSize(d.TotalSize));
                        }

                    }
                }
                catch (Exception ee)
                {
                    Log.Error(ee, "Drive Info = Null");
                    Log.Error(ee, ee.Message);
                }



                grid.Rows.Add("Uptime", UpTime);

                grid.Rows.Add("", "");
                // A blank row separates the hardware section from the adapter blocks.
                grid.Rows.Add("Network Cards", "");
                using (ManagementClass mgmtClass = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection mgmtCollection = mgmtClass.GetInstances())
                foreach (ManagementObject mgmtObj in mgmtCollection)
                {
                    try
                    {
                        // Only adapters with a MAC address get a block, and each block ends with a
                        // blank separator row.
                        if (mgmtObj["MACAddress"] != null)
                        {
                            // Drops the first 11 characters of the caption; a shorter caption
                            // throws, and the empty catch skips that adapter entirely.
                            grid.Rows.Add("Description:", mgmtObj["Caption"].ToString().Substring(11));
                            grid.Rows.Add("MACAddress:", mgmtObj["MACAddress"].ToString());

                            string[] addresses = (string[])mgmtObj["IPAddress"];
                            if (addresses == null)
                            {
                                grid.Rows.Add("IP:", "0.0.0.0");
                            }
                            else
                            {
                                // Only the first entry of each address list is shown; a null list
                                // shows 0.0.0.0.
                                grid.Rows.Add("IP:", addresses[0]);
                            }

                            string[] subnets = (string[])mgmtObj["IPSubnet"];
                            if (subnets == null)
                            {
                                grid.Rows.Add("NetMask:", "0.0.0.0");
                            }
                            else
                            {
                                grid.Rows.Add("NetMask:", subnets[0]);
                            }

                            string[] gateways = (string[])mgmtObj["DefaultIPGateway"];
                            if (gateways == null)
                            {
                                grid.Rows.Add("Gateway:", "0.0.0.0");
                            }
                            else
                            {
                                grid.Rows.Add("Gateway:", gateways[0]);
                            }

                            grid.Rows.Add("", "");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Setting System DataGridView");
                Log.Error(ee, ee.Message);
            }
        }

        /// <summary>
        /// The buttons are disabled before the worker starts and re-enabled by its completion
        /// handler.
        /// </summary>
        public static void CreateSystemRestore()
        {
            try
            {
                GlobalFunctions.DisableButtons();
                SystemRestoreThread = new BackgroundWorker();
                SystemRestoreThread.DoWork += new DoWorkEventHandler(SystemRestoreThread_DoWork);
                SystemRestoreThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SystemRestoreThread_RunWorkerCompleted);
                // The PowerShell command reads the script file written by DoWork, runs it with
                // iex, then calls its RestorePoint function with the given description.
                SystemRestoreThread.RunWorkerAsync("powershell.exe -ExecutionPolicy Bypass -command \"(new-object Net.WebClient).DownloadString('" + GlobalVar.ScriptPath + "\\Scripts\\Create_Restore_Point.ps1') | iex; RestorePoint -Description 'Qi-Toolkit Created Restore Point'\"");
            }
            catch (Exception ee)
            {
                Log.Error(ee, "System Retore Point Button");
                Log.Error(ee.Message);
            }
        }
    }
}
