/*
 * Drives one installer window. It writes progress text into the window's log box, switches its
 * buttons and progress bars between a busy and an idle state, runs shell commands and programs
 * while streaming their output into the log, and downloads packages listed in a remote XML
 * catalog, whole or in numbered parts, then unpacks them with 7-Zip. Every UI access goes back
 * through FindControl to the form named "TechInstaller", and calls from a worker thread are
 * marshalled with Invoke. Downloads share state through GlobalVar and through
 * TotalProgress.Maximum, which must hold the part count before DownloadFileFragments runs.
 * AppUpdate reuses the same download path for the program itself and checks an MD5 before handing
 * over to a cmd.exe script that swaps the executable.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Serilog;
using RestSharp;
using Newtonsoft.Json;
using System.Xml;
using File = System.IO.File;

namespace QiToolkit.Classes
{
    /// <summary>
    /// Static helpers only; the class keeps no fields of its own, so all shared state lives in
    /// GlobalVar and in the form's controls.
    /// </summary>
    class GlobalFunctions
    {
        /// <summary>
        /// Writes the message to the Serilog log first, so it is recorded before any control lookup
        /// can fail. It then appends the message and a line break to the LogBox and scrolls to the
        /// caret. From a worker thread the append runs through Invoke, which waits until the UI
        /// thread has done it. Any failure is logged and swallowed, so callers never see an
        /// exception from here.
        /// </summary>
        public static void UpdateLogBox(string message)
        {
            try
            {
                var fc = new FindControl();
                Log.Information(message);

                // The control is looked up again for every access, and inside the delegate those
                // lookups run on the UI thread.
                if (((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).InvokeRequired)
                {
                    ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).Invoke((MethodInvoker)(delegate ()
                    {
                        ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(message);
                        ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).ScrollToCaret();
                        ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(Environment.NewLine);
                    }));
                }
                else
                {
                    ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(message);
                    ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).ScrollToCaret();
                    ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                // The first entry carries the exception and stack trace under the method's tag,
                // and the second repeats only the message.
                Log.Error(e, "UpdateLogBox");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Puts the window into its busy state. Every action button, list, checkbox and grid and
        /// the main menu are disabled, and both progress bars are shown, so no second job can be
        /// started from the form while one runs. Nothing here marshals to the UI thread, so this
        /// has to be called on the thread that owns the form. EnableButtons reverses these
        /// settings.
        /// </summary>
        public static void DisableButtons()
        {
            try
            {
                var c = new FindControl();

                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "InstallAutomate")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "ReInstallAutomate")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "UnInstallAutomate")).Enabled = false;
                ((CheckedListBox)c.Ctrl(c.TheForm("TechInstaller"), "SoftwareListBox")).Enabled = false;
                ((CheckBox)c.Ctrl(c.TheForm("TechInstaller"), "Office365Checkbox")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "InstallSoftware")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "DotNet35Button")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "Powershell5Button")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "RestorePointButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "Win10UpgradeBtn")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "RenameButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "DellUpdateButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "WinBuiltInAppsButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "NewComputerButton")).Enabled = false;
                ((MenuStrip)c.Ctrl(c.TheForm("TechInstaller"), "menuStrip1")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "MyIPButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "queryShodanButton")).Enabled = false;
                ((ListBox)c.Ctrl(c.TheForm("TechInstaller"), "SelectDefaultsCheckedBox")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "BrowseAdditionaLocationsButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "SelectUsersButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTSaveLocation")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTBackupButton")).Enabled = false;
                ((DataGridView)c.Ctrl(c.TheForm("TechInstaller"), "additionalDestinationDatagridView")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "browseRestoreFileButton")).Enabled = false;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTRestoreButton")).Enabled = false;
                // Visible is only assigned when it is false, so a call on a window that is already
                // busy leaves the bars as they are.
                if (!((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "TotalProgress")).Visible)
                {
                    ((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "TotalProgress")).Visible = true;
                }
                if (!((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "progressBarFile")).Visible)
                {
                    ((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "progressBarFile")).Visible = true;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Disable Buttons");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Returns the window to its idle state, mirroring DisableButtons, and hides both progress
        /// bars. Like DisableButtons it does not marshal, so it belongs on the UI thread.
        /// </summary>
        public static void EnableButtons()
        {
            // The FindControl is created before the try block, so a failure while creating it is
            // not caught here.
            var c = new FindControl();
            try
            {
                // The three agent buttons depend on whether the C:\Windows\LTSVC folder exists. If
                // it does, only reinstall and uninstall are offered; if not, only install is.
                // Every other control is enabled regardless.
                if (Directory.Exists(@"C:\Windows\LTSVC"))
                {
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "InstallAutomate")).Enabled = false;
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "ReInstallAutomate")).Enabled = true;
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "UnInstallAutomate")).Enabled = true;
                }
                else
                {
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "InstallAutomate")).Enabled = true;
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "ReInstallAutomate")).Enabled = false;
                    ((Button)c.Ctrl(c.TheForm("TechInstaller"), "UnInstallAutomate")).Enabled = false;
                }
                ((CheckedListBox)c.Ctrl(c.TheForm("TechInstaller"), "SoftwareListBox")).Enabled = true;
                ((CheckBox)c.Ctrl(c.TheForm("TechInstaller"), "Office365Checkbox")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "InstallSoftware")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "DotNet35Button")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "Powershell5Button")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "RestorePointButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "Win10UpgradeBtn")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "RenameButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "DellUpdateButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "WinBuiltInAppsButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "NewComputerButton")).Enabled = true;
                ((MenuStrip)c.Ctrl(c.TheForm("TechInstaller"), "menuStrip1")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "MyIPButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "queryShodanButton")).Enabled = true;
                ((ListBox)c.Ctrl(c.TheForm("TechInstaller"), "SelectDefaultsCheckedBox")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "BrowseAdditionaLocationsButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "SelectUsersButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTSaveLocation")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTBackupButton")).Enabled = true;
                ((DataGridView)c.Ctrl(c.TheForm("TechInstaller"), "additionalDestinationDatagridView")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "browseRestoreFileButton")).Enabled = true;
                ((Button)c.Ctrl(c.TheForm("TechInstaller"), "USMTRestoreButton")).Enabled = true;

                // Hiding the bars here pairs with showing them in DisableButtons, and the check
                // skips the assignment when a bar is already hidden.
                if (((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "TotalProgress")).Visible)
                {
                    ((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "TotalProgress")).Visible = false;
                }
                if (((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "progressBarFile")).Visible)
                {
                    ((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "progressBarFile")).Visible = false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Enable Buttons");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Switches both progress bars to marquee style while a process of unknown length runs.
        /// RunCommand and RunExe call this after starting their process. The file bar gets
        /// animation speed 30 and the total bar 35.
        /// </summary>
        public static void EnableMarqueeProgressBar()
        {
            try
            {
                var fc = new FindControl();

                // The InvokeRequired test uses the file bar alone; both bars are looked up on the
                // same form, so the answer also holds for TotalProgress inside the delegate.
                if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).InvokeRequired)
                {
                    ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Invoke((MethodInvoker)(delegate ()
                    {
                        // Style and speed are only changed when the bar isn't already a marquee,
                        // so a repeated call leaves a running marquee as it is.
                        if (ProgressBarStyle.Marquee != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style)
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style = ProgressBarStyle.Marquee;
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).MarqueeAnimationSpeed = 30;
                        }

                        if (ProgressBarStyle.Marquee != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style)
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style = ProgressBarStyle.Marquee;
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).MarqueeAnimationSpeed = 35;
                        }
                    }));
                }
                else
                {
                    // These are the same two settings as in the delegate, applied directly when
                    // already on the UI thread.
                    if (ProgressBarStyle.Marquee != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style = ProgressBarStyle.Marquee;
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).MarqueeAnimationSpeed = 30;
                    }

                    if (ProgressBarStyle.Marquee != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style = ProgressBarStyle.Marquee;
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).MarqueeAnimationSpeed = 35;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Enable Marquee ProgressBar");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Reverses EnableMarqueeProgressBar: each bar goes back to Continuous style with speed 0,
        /// ready for DownloadFile and DownloadFileFragments to set Value again. RunCommand and
        /// RunExe call this once their process has ended.
        /// </summary>
        public static void DisableMarqueeProgressBar()
        {
            try
            {
                var fc = new FindControl();

                if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).InvokeRequired)
                {
                    ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Invoke((MethodInvoker)(delegate ()
                    {
                        // Only a bar that is not already Continuous is changed.
                        if (ProgressBarStyle.Continuous != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style)
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style = ProgressBarStyle.Continuous;
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).MarqueeAnimationSpeed = 0;
                        }

                        if (ProgressBarStyle.Continuous != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style)
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style = ProgressBarStyle.Continuous;
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).MarqueeAnimationSpeed = 0;
                        }
                    }));
                }
                else
                {
                    if (ProgressBarStyle.Continuous != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).Style = ProgressBarStyle.Continuous;
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile")).MarqueeAnimationSpeed = 0;
                    }

                    if (ProgressBarStyle.Continuous != ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Style = ProgressBarStyle.Continuous;
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).MarqueeAnimationSpeed = 0;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Disable Marquee ProgressBar");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Sends one ICMP echo with the default timeout and returns true only for a Success reply;
        /// a timeout or an unreachable status gives false. Only PingException is caught, so other
        /// errors, such as a null name, reach the caller.
        /// </summary>
        public static Boolean PingHost(string nameOrAddress)
        {
            bool pingable = false;
            // Declared outside the try so the finally block can dispose it even when Send throws.
            Ping pinger = null;

            try
            {
                pinger = new Ping();
                // Send raises PingException for failures such as a host name that can't be
                // resolved, and the catch below turns that into false.
                PingReply reply = pinger.Send(nameOrAddress);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }

            return pingable;
        }

        /// <summary>
        /// Attached to OutputDataReceived by the three process runners. Events arrive on a
        /// thread-pool thread once asynchronous reading has begun, which RunCommand starts with
        /// BeginOutputReadLine. Each line is logged, then appended with a line break to the LogBox.
        /// A null Data marks the end of the stream and is kept out of the box, though it still
        /// reaches Log.Information.
        /// </summary>
        static void OutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            try
            {
                var fc = new FindControl();
                Log.Information(outLine.Data);

                // From a worker thread the outer Invoke waits for the UI thread, and the inner
                // BeginInvoke queues the append without waiting, so lines appear in the order they
                // were queued.
                if (((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).InvokeRequired)
                {
                    ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).Invoke((MethodInvoker)delegate ()
                    {
                        if (outLine.Data != null)
                        {
                            ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).BeginInvoke((MethodInvoker)(() => {
                                ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(outLine.Data + Environment.NewLine);
                                ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).ScrollToCaret();
                            }));
                        }
                    });
                }
                else
                {
                    // This branch runs when the handler is already on the UI thread. The append is
                    // still queued with BeginInvoke, so it runs after the current message has been
                    // handled.
                    if (outLine.Data != null)
                    {
                        ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).BeginInvoke((MethodInvoker)(() => {
                            ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).AppendText(outLine.Data + Environment.NewLine);
                            ((RichTextBox)fc.Ctrl(fc.TheForm("TechInstaller"), "LogBox")).ScrollToCaret();
                        }));
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "OutputHandler");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Runs "cmd.exe /C" with the argument in a hidden window and returns everything it printed
        /// on standard output, with all newline sequences removed. A multi-line result is joined
        /// into one string, so "a\r\nb\r\n" becomes "ab". Standard error is not redirected. On any
        /// exception the method logs and returns null, so callers have to check for null.
        /// </summary>
        public static string ReturnCommand(string argument)
        {
            try
            {
                Log.Information(argument);

                // UseShellExecute has to be false for RedirectStandardOutput to apply, and
                // CreateNoWindow keeps the console hidden.
                var startInfo = new ProcessStartInfo
                {
                    Verb = "RunAs",
                    RedirectStandardError = false,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "CMD.exe",
                    Arguments = "/C " + argument
                };

                var process = new Process
                {
                    StartInfo = startInfo
                };

                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();

                // ReadToEnd runs before WaitForExit and returns only when the child closes its
                // output. Because of that order, a large output can't fill the pipe and leave both
                // processes waiting on each other.
                var message = process.StandardOutput.ReadToEnd();

                process.WaitForExit();
                process.Close();

                message = message.Replace(Environment.NewLine, string.Empty);

                return message;
            }
            catch (Exception e)
            {
                Log.Error(e, "RunCommand");
                Log.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs "cmd.exe /C" with the argument hidden and streams each output line into the log box
        /// through OutputHandler, while both progress bars show a marquee. The calling thread is
        /// blocked until the command ends, polling every 250 ms, so this should be called from a
        /// worker thread to keep the form responsive. Nothing is returned, and failures are only
        /// logged.
        /// </summary>
        public static void RunCommand(string argument)
        {
            try
            {
                Log.Information(argument);

                var startInfo = new ProcessStartInfo
                {
                    Verb = "RunAs",
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "CMD.exe",
                    Arguments = "/C " + argument
                };

                var process = new Process
                {
                    StartInfo = startInfo
                };

                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                // BeginOutputReadLine starts the asynchronous reads that raise OutputDataReceived;
                // without it OutputHandler would never be called.
                process.BeginOutputReadLine();

                // The marquee is switched on only after Start has succeeded, so a process that
                // fails to start leaves the bars unchanged.
                EnableMarqueeProgressBar();

                while (!process.HasExited)
                {
                    // The sleep keeps the wait from spinning the CPU between checks.
                    Thread.Sleep(250);
                }

                // Waits for the last redirected lines, which can arrive after the exit.
                process.WaitForExit();
                // Close releases the process resources, and the bars then return to Continuous
                // style.
                process.Close();

                DisableMarqueeProgressBar();
            }
            catch (Exception e)
            {
                Log.Error(e, "RunCommand");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Starts fileName with the argument string and waits for it to end by polling HasExited
        /// every 250 ms, with the progress bars in marquee style meanwhile. No output is redirected
        /// and no window options are set. Only the argument is written to the log, not the file
        /// name. Errors such as a missing file are logged and swallowed.
        /// </summary>
        public static void RunExe(string fileName, string argument)
        {
            try
            {
                Log.Information(argument);

                var startInfo = new ProcessStartInfo
                {
                    FileName = fileName,
                    Arguments = argument
                };

                var process = new Process
                {
                    StartInfo = startInfo
                };

                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();

                EnableMarqueeProgressBar();

                while (!process.HasExited)
                {
                    Thread.Sleep(250);
                }

                process.Close();

                DisableMarqueeProgressBar();
            }
            catch (Exception e)
            {
                Log.Error(e, "RunExe");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Scales a byte count by powers of 1024 and formats it with exactly decimalPlaces digits
        /// after the point. When showByteType is true the unit is appended with no space. Example:
        /// 1536 bytes with one place and the unit shown falls in the KB band, becomes 1.5, builds
        /// the format "{0:0.0}KB" and returns "1.5KB". GB is the largest unit, so 5 TiB prints as
        /// "5120.0GB". DownloadFile uses this for its progress label.
        /// </summary>
        public static string FormatBytes(long bytes, int decimalPlaces, bool showByteType)
        {
            try
            {
                double newBytes = bytes;
                var formatString = "{0";
                var byteType = "B";

                // Negative counts match no band and stay unscaled in "B".
                if (newBytes >= 1024 && newBytes < 1048576)
                {
                    newBytes /= 1024;
                    byteType = "KB";
                }
                else if (newBytes >= 1048576 && newBytes < 1073741824)
                {
                    newBytes /= 1048576;
                    byteType = "MB";
                }
                else if (newBytes >= 1073741824)
                {
                    newBytes /= 1073741824;
                    byteType = "GB";
                }

                // With zero or a negative number of places no specifier is added, and "{0}" prints
                // the double in its default form: 1536 bytes gives "1.5KB" and 1000 bytes gives
                // "1000B".
                if (decimalPlaces > 0)
                {
                    formatString += ":0.";
                }

                // Each place adds one "0" after "0.", so two places build "{0:0.00}".
                for (var i = 0; i < decimalPlaces; i++)
                {
                    formatString += "0";
                }

                formatString += "}";

                if (showByteType)
                {
                    formatString += byteType;
                }

                // string.Format uses the current culture, so the decimal separator can be a comma.
                return string.Format(formatString, newBytes);
            }
            catch (Exception e)
            {
                // On failure the raw byte count is returned without a unit.
                double newBytes = bytes;
                var formatString = "{0}";
                Log.Error(e, "FormatBytes");
                Log.Error(e, e.Message);
                return string.Format(formatString, newBytes);
            }
        }

        /// <summary>
        /// Formats a signed size in decimal units (powers of 1000, unlike FormatBytes) with at most
        /// one decimal and a space before the unit. The unit index is the integer part of the
        /// base-1000 logarithm of the absolute size. For example, 1,500,000 gives a logarithm of
        /// about 2.06, index 2 and the value 1.5, so "1.5 MB". Likewise -2500 gives "-2.5 KB" and
        /// 500 gives "500 B".
        /// </summary>
        public static string ByteSize(long size)
        {
            string[] suffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            try
            {
                Debug.Assert(suffixes.Length > 0);

                // Zero is handled first because the logarithm of 0 is negative infinity, which
                // can't serve as an index into the suffix table.
                if (size == 0)
                {
                    return string.Format("{0}{1:0.#} {2}", null, 0, suffixes[0]);
                }

                var absSize = Math.Abs((double)size);
                var fpPower = Math.Log(absSize, 1000);
                // Truncation picks the unit before rounding, so 999,999 has a logarithm just under
                // 2 and prints as "1000 KB" once 999.999 is rounded by "0.#".
                var intPower = (int)fpPower;
                // The index is clamped to the last suffix, although a long reaches at most about
                // 9.2e18, which is EB at index 6.
                var iUnit = intPower >= suffixes.Length
                    ? suffixes.Length - 1
                    : intPower;
                var normSize = absSize / Math.Pow(1000, iUnit);

                // The sign is put back in front; a null argument formats as an empty string in
                // string.Format.
                return string.Format("{0}{1:0.#} {2}", (size < 0 ? "-" : null), normSize, suffixes[iUnit]);
            }
            catch (Exception e)
            {
                Log.Error(e, "Byte Size Converter");
                Log.Error(e, e.Message);
                // On failure the result is "0 B".
                return string.Format("{0}{1:0.#} {2}", null, 0, suffixes[0]);
            }
        }

        /// <summary>
        /// Installs one package named by its appName in the remote catalog. It reloads the XML into
        /// GlobalVar.XmlDoc and reads the part count, the source and a destination relative to
        /// GlobalVar.ScriptPath. After the download, when the entry's extract flag is "true", it
        /// unpacks the archive into the destination's folder and deletes the *.zip.* files there. A
        /// package with no catalog entry leaves node null; the resulting exception is logged and
        /// nothing is downloaded.
        /// </summary>
        public static void PackageDownloader(string package)
        {
            try
            {
                // The catalog is fetched again on every call and replaces any document already
                // held in GlobalVar.XmlDoc.
                GlobalVar.XmlDoc = new XmlDocument();
                GlobalVar.XmlDoc.Load(GlobalVar.TranslateBitly(@"https://short-links.example/toolkit-xml"));
                // The package string is placed inside single quotes in the XPath, so it has to
                // match the appName attribute exactly.
                var node = GlobalVar.XmlDoc.DocumentElement.SelectSingleNode("//download[@appName='" + package + "']");
                var software = node["software"].InnerText;
                var source = node["source"].InnerText;
                // This is plain concatenation, so either ScriptPath ends with a separator or the
                // catalog path starts with one.
                var destination = GlobalVar.ScriptPath + node["destination"].InnerText;
                // Creating the folder first lets File.Create in DownloadFile write the part files
                // into it.
                Directory.CreateDirectory(Path.GetDirectoryName(destination));

                if (!File.Exists(Path.GetDirectoryName(destination)))
                {
                    var fc = new FindControl();
                    // TotalProgress.Maximum is set to the catalog's fileParts before the download,
                    // because DownloadFileFragments reads Maximum to choose between one file and
                    // numbered parts. A non-numeric fileParts throws and ends the whole package.
                    if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).InvokeRequired)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Invoke((MethodInvoker)(delegate ()
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum = int.Parse(node["fileParts"].InnerText);
                        }));
                    }
                    else
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum = int.Parse(node["fileParts"].InnerText);
                    }

                    DownloadFileFragments(source, destination, software);
                    // The flag is compared case-sensitively, so only "true" triggers extraction.
                    if (node["extract"].InnerText == "true")
                    {
                        UpdateLogBox("Extracting " + destination + " To " + Path.GetDirectoryName(destination));
                        // A multi-part archive is opened from its first volume, which carries the
                        // ".001" suffix that DownloadFileFragments gave it; 7-Zip reads the
                        // following volumes itself.
                        if (int.Parse(node["fileParts"].InnerText) == 1)
                        {
                            FileExtract(destination, Path.GetDirectoryName(destination));
                        }
                        else
                        {
                            FileExtract(destination + ".001", Path.GetDirectoryName(destination));
                        }
                        // This runs after extraction because RunCommand blocks until 7za has
                        // exited.
                        CleanupZip(destination);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Package Downloader");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Downloads either one file or a numbered series, depending on TotalProgress.Maximum,
        /// which the caller has to set first. With Maximum 1 the source is saved to the destination
        /// as is. Otherwise part i is fetched from the source plus a suffix and saved under the
        /// destination plus the same suffix, and TotalProgress advances to i after each part. The
        /// download label is cleared at the end.
        /// </summary>
        public static void DownloadFileFragments(string source, string destination, string software)
        {
            try
            {
                var fc = new FindControl();
                // Value restarts at 0, so the bar counts the finished parts of this download only.
                if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).InvokeRequired)
                {
                    ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Invoke((MethodInvoker)(delegate ()
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Value = 0;
                    }));
                }
                else
                {
                    ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Value = 0;
                }

                if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum == 1)
                {
                    DownloadFile(software, 1, source, destination, (ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile"));
                }
                else
                {
                    // Maximum is read again from the control on every pass, so it must not change
                    // while the parts download.
                    for (var i = 1; i <= ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum; i++)
                    {
                        // Suffixes are zero-padded to three digits for parts 1 to 99: part 3
                        // becomes ".003" and part 12 ".012", the names that 7-Zip split volumes
                        // use.
                        if (i <= 9)
                        {
                            var newSource = source + ".00" + i.ToString();
                            var newDestination = destination + ".00" + i.ToString();
                            DownloadFile(software, i, newSource, newDestination, (ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile"));
                        }
                        else
                        {
                            var newSource = source + ".0" + i.ToString();
                            var newDestination = destination + ".0" + i.ToString();
                            DownloadFile(software, i, newSource, newDestination, (ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "progressBarFile"));
                        }

                        // Value is set to i, the number of parts finished, so with 4 parts the bar
                        // ends at 4 of 4.
                        if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).InvokeRequired)
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Invoke((MethodInvoker)(delegate ()
                            {
                                ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Value = i;
                            }));
                        }
                        else
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Value = i;
                        }
                    }
                }

                // The label that DownloadFile writes during each part is cleared once all parts
                // are done.
                if (((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).InvokeRequired)
                {
                    ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Invoke((MethodInvoker)(delegate ()
                    {
                        ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Text = "";
                    }));
                }
                else
                {
                    ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Text = "";
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Download File Fragments");
                Log.Error(e, e.Message);
            }
        }

        /// <summary>
        /// Fetches one URL to a local file while driving the given progress bar and the download
        /// label. A HEAD request first reads Content-Length into GlobalVar.TotalBytesToReceive,
        /// then a separate GET streams the body in 1024-byte blocks. After each attempt
        /// GlobalVar.DownloadedFileInfo describes the written file, and comparing its length with
        /// the header decides whether to try again. Network and file errors inside an attempt are
        /// logged rather than thrown.
        /// </summary>
        public static void DownloadFile(string software, int part, string source, string destination, ProgressBar progress)
        {
            var tries = 0;
            do
            {
                var fc = new FindControl();

                // The per-file bar starts at 0 for every attempt, including retries.
                if (progress.InvokeRequired)
                {
                    progress.Invoke((MethodInvoker)(delegate ()
                    {
                        progress.Value = 0;
                    }));
                }
                else
                {
                    progress.Value = 0;
                }

                var totalBytes = 0;
                Stream sr = null;
                Stream sw = null;
                WebResponse webResp = null;
                try
                {
                    // req is used for the GET below, while the HEAD request is a second WebRequest
                    // for the same source.
                    WebRequest req = WebRequest.Create(source);
                    if (req != null)
                    {

                        // Zeroed here so that a value left from an earlier download can't carry
                        // into this attempt's percentage or retry test.
                        GlobalVar.TotalBytesToReceive = 0;

                        WebRequest request = WebRequest.Create(new Uri(source));
                        request.Method = "HEAD";
                        using (WebResponse response = request.GetResponse())
                        {
                            string contentLength = response.Headers.Get("Content-Length");
                            GlobalVar.TotalBytesToReceive = Convert.ToDouble(contentLength);
                        }

                        webResp = req.GetResponse();

                        if (webResp != null)
                        {
                            sr = webResp.GetResponseStream();

                            var destFile = destination;
                            // File.Create truncates an existing file, so a retry overwrites the
                            // partial file from the attempt before.
                            sw = File.Create(destFile);

                            var buffer = new byte[1024];
                            var bytesRead = 0;
                            Log.Information("Downloading " + software + " part " + part.ToString() + " of " + ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum.ToString());
                            try
                            {
                                do
                                {
                                    // The loop ends after a Read returns 0; that last pass writes
                                    // nothing but still refreshes the bar and label with the final
                                    // count.
                                    bytesRead = sr.Read(buffer, 0, buffer.Length);
                                    sw.Write(buffer, 0, bytesRead);
                                    totalBytes += bytesRead;

                                    double bytesIn = totalBytes;
                                    // Example: 524,288 of 2,097,152 bytes gives 25.0, which rounds
                                    // to 25; with no known total the value stays 0.
                                    var percentage = GlobalVar.TotalBytesToReceive > 0 ? bytesIn / GlobalVar.TotalBytesToReceive * 100 : 0;
                                    percentage = Math.Round(percentage, 0);
                                    if (progress.InvokeRequired)
                                    {
                                        // Invoke waits for the UI thread, so the bar is updated
                                        // before the next block is read.
                                        progress.Invoke(new Action(() => progress.Value = (int)percentage));
                                    }
                                    else
                                    {
                                        progress.Invoke(new Action(() => progress.Value = (int)percentage));
                                    }

                                    // The label shows both sizes through FormatBytes with one
                                    // decimal, for example "Downloading pkg part 2 of 4:
                                    // 1.5MB/3.0MB".
                                    if (((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).InvokeRequired)
                                    {
                                        ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Invoke((MethodInvoker)(delegate ()
                                        {
                                            ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Text = "Downloading " + software + " part " + part.ToString() + " of " + ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum.ToString() + ": " + FormatBytes((long)bytesIn, 1, true) + "/" + FormatBytes((long)GlobalVar.TotalBytesToReceive, 1, true);
                                        }));
                                    }
                                    else
                                    {
                                        ((Label)fc.Ctrl(fc.TheForm("TechInstaller"), "lblDownloadProgress")).Text = "Downloading " + software + " part " + part.ToString() + " of " + ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum.ToString() + ": " + FormatBytes((long)bytesIn, 1, true) + "/" + FormatBytes((long)GlobalVar.TotalBytesToReceive, 1, true);
                                    }
                                } while (bytesRead > 0);
                            }
                            catch (Exception e)
                            {
                                Log.Error(e, "Download Processor");
                                Log.Error(e, e.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e, "DownloadFile");
                    Log.Error(e, e.Message);
                }
                finally
                {
                    // Response, stream and file are closed whether or not the transfer failed, so
                    // the file's length can be read after this block.
                    if (webResp != null) webResp.Close();
                    if (sr != null) sr.Close();
                    if (sw != null) sw.Close();
                }

                // The FileInfo is created after the streams are closed, so its Length covers
                // everything written; the loop condition compares it with the header value.
                GlobalVar.DownloadedFileInfo = new FileInfo(destination);
            }
            // An unknown size (no Content-Length, or the HEAD request failed) isn't retried, and a
            // part that keeps failing is tried three times.
            while (GlobalVar.TotalBytesToReceive > 0 && GlobalVar.DownloadedFileInfo.Length != GlobalVar.TotalBytesToReceive && ++tries < 3);
        }

        /// <summary>
        /// Makes sure 7za.exe exists under GlobalVar.ScriptPath, downloading it as a single file if
        /// it doesn't. Then it runs "7za x" on the archive into the destination folder through
        /// RunCommand. The switch -aoa overwrites existing files without prompting and -o names the
        /// output folder. Both paths are quoted, so they may contain spaces.
        /// </summary>
        public static void FileExtract(string extractFile, string extractDestination)
        {
            try
            {
                var fc = new FindControl();

                if (!File.Exists(GlobalVar.ScriptPath + "7za.exe"))
                {
                    // A Maximum of 1 sends DownloadFileFragments down its single-file branch, so
                    // 7za.exe is saved under its own name without a part suffix. This replaces the
                    // part count set by PackageDownloader, whose parts are already on disk by now.
                    if (((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).InvokeRequired)
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Invoke((MethodInvoker)(delegate ()
                        {
                            ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum = 1;
                        }));
                    }
                    else
                    {
                        ((ProgressBar)fc.Ctrl(fc.TheForm("TechInstaller"), "TotalProgress")).Maximum = 1;
                    }

                    // The tool's URL is GlobalVar.QiBitly followed by a fixed relative path.
                    DownloadFileFragments(GlobalVar.QiBitly + "AutoMate/Tools/7za.exe", GlobalVar.ScriptPath + "7za.exe", "7zip");
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "7zip Download");
                Log.Error(e.Message);
            }

            // The extraction runs outside the try, so it is attempted even when fetching 7za.exe
            // failed.
            Log.Information("Extraction command used " + GlobalVar.ScriptPath + "7za.exe" + " x \"" + extractFile + "\" -aoa -o\"" + extractDestination + "\"");
            RunCommand(GlobalVar.ScriptPath + "7za.exe" + " x \"" + extractFile + "\" -aoa -o\"" + extractDestination + "\"");
        }

        /// <summary>
        /// Deletes every file matching "*.zip.*" in the destination's folder and all its
        /// subfolders, a pattern that numbered parts such as "x.zip.001" match. The first failure,
        /// such as a locked file, stops the loop and is logged, and the remaining files are kept.
        /// </summary>
        public static void CleanupZip(string destination)
        {
            try
            {
                foreach (string f in Directory.GetFiles(Path.GetDirectoryName(destination) + "\\", "*.zip.*", SearchOption.AllDirectories))
                {
                    File.Delete(f);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Zip Cleanup");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Checks the remote catalog for a newer build of this program and, if the user agrees,
        /// downloads it, verifies its MD5 and hands over to UpdateApplication before exiting. The
        /// update entry supplies version, url, launchArgs, description and md5, and all of them are
        /// stored in GlobalVar. When the catalog version is not greater than
        /// GlobalVar.CurrentVersion, only a message goes to the log box.
        /// </summary>
        public static void AppUpdate()
        {
            try
            {
                var c = new FindControl();

                XmlDocument xml = new XmlDocument();
                xml.Load(GlobalVar.TranslateBitly(@"https://short-links.example/toolkit-xml"));
                // A missing update entry leaves node null and ends in the catch with only a log
                // entry, and so does version text that Version can't parse.
                var node = xml.DocumentElement.SelectSingleNode("//update[@appId='Fendania-Toolkit']");
                GlobalVar.UpdateVersion = new Version(node["version"].InnerText);
                GlobalVar.UpdateUrl = node["url"].InnerText;
                GlobalVar.UpdateArgs = node["launchArgs"].InnerText;
                GlobalVar.UpdateDescription = node["description"].InnerText;
                GlobalVar.UpdateMD5 = node["md5"].InnerText;

                // Version compares component by component, so "1.10.0" counts as newer than
                // "1.9.0".
                if (GlobalVar.UpdateVersion != null && GlobalVar.UpdateVersion > GlobalVar.CurrentVersion)
                {
                    if (MessageBox.Show(String.Format(CultureInfo.CurrentCulture, "There is an update available. ({0}){1}Would you like to update now?",
                                                        GlobalVar.UpdateDescription, Environment.NewLine),
                                         String.Format(CultureInfo.CurrentCulture, "Fendania-Toolkit Updater ({0} to {1})",
                                                             GlobalVar.CurrentVersion, GlobalVar.UpdateVersion),
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // currentPath is the folder of the running executable. tempFilePath is the
                        // program's own path in that folder and becomes newPath for
                        // UpdateApplication.
                        var currentPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        var tempFilePath = currentPath + @"\Fendania-Toolkit.exe";
                        ((ProgressBar)c.Ctrl(c.TheForm("TechInstaller"), "TotalProgress")).Maximum = 1;
                        // The Maximum of 1 set just before this call makes DownloadFileFragments
                        // fetch the update as one file into GlobalVar.ScriptPath.
                        DownloadFileFragments(GlobalVar.UpdateUrl, GlobalVar.ScriptPath + "Fendania-Toolkit.exe", "Fendania-Toolkit Upgrade");

                        using (var md5 = System.Security.Cryptography.MD5.Create())
                        {
                            using (var stream = File.OpenRead(GlobalVar.ScriptPath + "Fendania-Toolkit.exe"))
                            {
                                var hash = md5.ComputeHash(stream);
                                // BitConverter gives dash-separated pairs. Removing the dashes and
                                // uppercasing yields a 32-character hex string, and the comparison
                                // is ordinal, so the catalog's md5 has to be uppercase hex as
                                // well.
                                var fileMD5 = BitConverter.ToString(hash).Replace("-", "").ToUpperInvariant();
                                if (fileMD5 == GlobalVar.UpdateMD5)
                                {
                                    // Application.Exit follows straight away, so the running
                                    // program can close during the script's first wait, before the
                                    // script deletes its file.
                                    UpdateApplication(GlobalVar.ScriptPath + "Fendania-Toolkit.exe", currentPath + @"\Fendania-Toolkit.exe", tempFilePath, GlobalVar.UpdateArgs);
                                    Application.Exit();
                                }
                                else
                                {
                                    UpdateLogBox("There was an error downloading the update");
                                }
                            }
                        }


                    }
                }
                else
                {
                    UpdateLogBox(String.Format(CultureInfo.CurrentCulture, "You are on the most recent version available ({0})",
                            GlobalVar.CurrentVersion));
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Check for update Menu Item");
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Starts a hidden cmd.exe script that waits about 4 seconds, force-deletes currentPath,
        /// waits 2 more seconds, moves tempFilePath onto newPath and launches newPath from its own
        /// folder with launchArgs. Each Choice with /D Y /T n returns its default after n seconds
        /// and serves as a sleep. Nothing waits for the script, so the caller can exit at once, and
        /// failures of its steps aren't seen here.
        /// </summary>
        public static void UpdateApplication(string tempFilePath, string currentPath, string newPath, string launchArgs)
        {
            try
            {
                // Placeholders: {0} is the file to delete, {1} the file to move, {2} its target,
                // {3} the working folder, {4} the program name and {5} its arguments. Each "&"
                // runs the next step even when the step before it fails.
                string cmdLine = "/C Choice /C Y /N /D Y /T 4 & Del /F /Q \"{0}\" & Choice /C Y /N /D Y /T 2 & Move /Y \"{1}\" \"{2}\" & Start \"\" /D \"{3}\" \"{4}\" {5}";

                var info = new ProcessStartInfo();
                // Start takes its first quoted argument as the window title, which is left empty
                // so that the quoted program path isn't read as the title.
                info.Arguments = String.Format(CultureInfo.CurrentCulture, cmdLine, currentPath, tempFilePath, newPath, Path.GetDirectoryName(newPath), Path.GetFileName(newPath), launchArgs);
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.CreateNoWindow = true;
                info.FileName = "cmd.exe";
                Process.Start(info);
            }
            catch (Exception e)
            {
                Log.Error(e, "Update Toolkit");
                Log.Error(e.Message);
            }
        }

    }
}
