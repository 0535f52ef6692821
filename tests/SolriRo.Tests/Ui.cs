using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolriRo.Tests
{
    /// <summary>
    /// One thread runs the WinForms message loop for every test, as the program's own UI thread does:
    /// CommandStation posts replies to it and CommandStation.Delay pumps it.
    /// </summary>
    public static class Ui
    {
        static Control host;

        static Ui()
        {
            // Without a sound device Mono's SoundPlayer waits for good on a pool thread per sound, and the pool
            // starves (socket callbacks, tasks): ALSA's null device takes the program's sounds instead.
            string alsa = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "solriro-null.asoundrc");
            System.IO.File.WriteAllText(alsa, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
            var ready = new ManualResetEvent(false);
            Control made = null;
            var thread = new Thread(() =>
            {
                // A local: the static field cannot be written from this thread while the static
                // constructor still runs on the other.
                made = new Control();
                made.CreateControl();
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = made;
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        public static T Run<T>(Func<T> func)
        {
            if (!host.InvokeRequired) return func();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            IAsyncResult done = host.BeginInvoke((Action)(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            }));
            // A dialog that nobody answers holds the UI thread: the test fails instead of waiting for good.
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1))) throw new TimeoutException("The UI thread is still busy after a minute");
            if (error != null) error.Throw();
            return result;
        }

        /// <summary>Pumps the UI thread until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            return Run(() =>
            {
                var end = DateTime.Now.AddMilliseconds(milliseconds);
                while (!condition() && DateTime.Now < end) CommandStation.Delay(20);
                return condition();
            });
        }
    }
}
