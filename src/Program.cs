/*
 * Starts the WinForms application: Main sets DPI awareness and visual styles, stores the
 * command-line arguments, picks the UI culture from the Language value under a per-user registry
 * key, hooks two global exception handlers and runs Module_Main until it closes. ModuleKey lazily
 * opens that key and keeps it in a static field shared by all callers, and Main closes it once the
 * message loop ends. SolriRo and ConfigImage read the shared CommandStation instance, so their
 * results follow whatever that instance currently reports.
 */
namespace SolriRo
{
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using SolriRo.SolriRo_Properties;

    internal static class Program
    {
        /// <summary>
        /// Cached writable handle to the settings key; null until ModuleKey is first read.
        /// </summary>
        private static RegistryKey _ModuleKey;
        private enum PROCESS_DPI_AWARENESS
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

		[DllImport("SHCore.dll", SetLastError = true)]
		private static extern bool SetProcessDpiAwareness(PROCESS_DPI_AWARENESS awareness);
		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
		private static extern bool SetProcessDPIAware();


        public static string SolriRo
        {
            get
            {
                // Maps the reported product number to a model name; for example 7001 with revision
                // "E2" gives YD7001-E, while any unlisted number, including null, falls through to
                // YD7001.
                switch (CommandStation.Instance.ProductNumber)
                {
                    case "5000":
                        return "DR5000";

                    case "7000":
                        return "YD7000";

                    case "7001":
                        if (CommandStation.Instance.Revision.StartsWith("E"))
                        {
                            return "YD7001-E";
                        }
                        else
                        {
                            return "YD7001";
                        }

                    case "7003":
                        return "YD7003";

                    case "7004":
                        return "YD7004";
                }
                return "YD7001";
            }
        }

        /// <summary>
        /// The path is the same for every product, so all models share one settings key.
        /// </summary>
        public static string ModuleKeyPath
        {
            get
            {
                return ("Software\\SolriRo\\YD7000");
            }
        }

        public static RegistryKey ModuleKey
        {
            get
            {
                if (_ModuleKey == null)
                {
                    _ModuleKey = Registry.CurrentUser.OpenSubKey(ModuleKeyPath, true);
                    // The key does not exist yet, so it is created, Language is seeded with the
                    // current UI culture name so a first start keeps the system language, and the
                    // key is reopened writable; the handle from CreateSubKey is closed, not
                    // cached.
                    if (_ModuleKey == null)
                    {
                        _ModuleKey = Registry.CurrentUser.CreateSubKey(ModuleKeyPath);
                        _ModuleKey.SetValue("Language", Thread.CurrentThread.CurrentUICulture.Name);
                        _ModuleKey.Close();
                        _ModuleKey = Registry.CurrentUser.OpenSubKey(ModuleKeyPath, true);
                    }
                }
                return _ModuleKey;
            }
        }

        public static bool SupportedLanguage(CultureInfo ci)
        {
            // Prefix test on the culture name, so en-US or de-AT pass and fr-FR does not, in which
            // case Main falls back to English.
            return ((ci.Name.StartsWith("en") || ci.Name.StartsWith("de")) || ci.Name.StartsWith("nl"));
        }

        public static Image ConfigImage
        {
            get
            {
                return (CommandStation.Instance.IsDR ? Resources.DR5000_Small : Resources.YD7000_Small);
            }
        }

        public static string[] Args { get; set; }

        [STAThread]
        private static void Main(string[] args)
        {
            // Routes exceptions on the UI thread to Application_ThreadException instead of the
            // default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            if (Environment.OSVersion.Version.Major >= 10)
            {
                // The return values of both calls are ignored; the user32 call runs first, then
                // the SHCore call asks for system-wide DPI awareness.
                SetProcessDPIAware();
                SetProcessDpiAwareness(PROCESS_DPI_AWARENESS.Process_System_DPI_Aware);
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Args = args;


            // The stored value must be a culture name; new CultureInfo throws on a missing value
            // (null) and on an unknown name, which then fall back to English as well.
            CultureInfo ci;
            try { ci = new CultureInfo(ModuleKey.GetValue("Language") as String); }
            catch (ArgumentException) { ci = new CultureInfo("en"); }
            Thread.CurrentThread.CurrentUICulture = (SupportedLanguage(ci) ? ci : new CultureInfo("en"));


            // Add the event handler for handling non-UI thread exceptions to the event.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Add the event handler for handling UI thread exceptions to the event. 
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);


            // Blocks until the main form closes; only after that is the cached key closed.
            Application.Run(new Module_Main());
            ModuleKey.Close();
        }

        static void CurrentDomain_UnhandledException(object sender,
                      UnhandledExceptionEventArgs e)
        {
            // An ObjectDisposedException restarts the application, and any other exception is
            // shown in a message box; in both cases the process then exits with code 1.
            if (e.ExceptionObject is ObjectDisposedException) Application.Restart();
            else System.Windows.Forms.MessageBox.Show("Application Exception: " + e.ExceptionObject.ToString());
            Environment.Exit(1);
        }

        static void Application_ThreadException(object sender,
                  ThreadExceptionEventArgs e)
        {
            // Follows the same policy as the non-UI handler, and is reached because Main sets
            // CatchException.
            if (e.Exception is ObjectDisposedException) Application.Restart();
            else System.Windows.Forms.MessageBox.Show("Thread Exception: " + e.Exception.ToString());
            Environment.Exit(1);
        }
    }
}
