using System;
using System.Windows.Forms;
using QiToolkit.Classes;
using Serilog;

namespace QiToolkit
{
    static class Program
    {
        /// <summary>
        /// Logs to a daily file under the script path, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(GlobalVar.ScriptPath + "Logs\\QiToolkit-.log", rollingInterval: RollingInterval.Day)
                .CreateLogger();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TechInstaller());
            Log.CloseAndFlush();
        }
    }
}
