using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QiToolkit.Tests
{
    /// <summary>
    /// The main window, opened once on its own STA thread with a message loop as Main runs it;
    /// every read and click goes through that thread. Tests run inside stubs/run.
    /// </summary>
    static class Window
    {
        static readonly Lazy<Form> form = new Lazy<Form>(Open);

        static Form Open()
        {
            Form opened = null;
            var shown = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                opened = new TechInstaller();
                opened.Shown += (s, e) => shown.Set();
                Application.Run(opened);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(60)), "the window did not open");
            return opened;
        }

        public static T On<T>(Func<T> read) => (T)form.Value.Invoke(read);

        public static void Do(Action act) => form.Value.Invoke(act);

        /// <summary>Only to be called inside On or Do.</summary>
        public static T Get<T>(string name) where T : Control => (T)form.Value.Controls.Find(name, true)[0];

        /// <summary>Clicks and tells whether another job's button was left enabled.</summary>
        public static bool Click(string name, string other = "InstallSoftware") =>
            On(() => { Get<Button>(name).PerformClick(); return Get<Control>(other).Enabled; });

        public static string Log => On(() => Get<RichTextBox>("LogBox").Text);

        public static void ClearLog() => Do(() => Get<RichTextBox>("LogBox").Clear());

        public static void WaitFor(Func<bool> condition, string what)
        {
            var clock = Stopwatch.StartNew();
            while (!On(condition))
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "timed out waiting for " + what + "; log:\n" + Log);
                Thread.Sleep(100);
            }
        }

        public static void WaitForLog(string text) => WaitFor(() => Get<RichTextBox>("LogBox").Text.Contains(text), text);

        public static void WaitForEnabled(string name) => WaitFor(() => Get<Control>(name).Enabled, name + " enabled");

        public static string AppsState => Environment.GetEnvironmentVariable("QI_APPX_STATE");

        public static void SetInstalledApps(params string[] apps) => File.WriteAllLines(AppsState, apps);
    }
}
