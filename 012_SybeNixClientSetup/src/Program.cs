/*
 * Runs the setup's Windows Forms UI on MainForm and routes any exception, whether thrown in Main,
 * raised on the UI thread or unhandled in the app domain, to one place that writes to the log and
 * the trace and can show a message box. The start and finish of each run go to the same log, and
 * the finish entry is tied to application exit.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Diagnostics;
using Helper = SybeNixSetupHelperLibrary.Helper;

namespace SybeNix.ClientSetup
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static int Main()
        {
            // Blank lines and a separator set this run apart from earlier runs in the log.
            Helper.QuickLogger.Log(" "); 
            Helper.QuickLogger.Log(" ");
            Helper.QuickLogger.Log(" ");

            Helper.QuickLogger.Log("-------------------------");
            Helper.QuickLogger.Log("Starting SybeNix Management client setup.");

            try
            {
                // Both calls must come before any window is created, which is why they run before
                // Application.Run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.ApplicationExit += (e, f) =>
                    {
                        Helper.QuickLogger.Log("Finished SybeNix Management client setup.");
                    };

                AppDomain.CurrentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler(currentDomain_UnhandledException);

                // Both handlers are attached before the message loop starts, so errors from
                // MainForm reach NotifyAboutError, and UI-thread exceptions go to ThreadException
                // instead of ending Main through the catch below.
                Application.ThreadException += 
                    new System.Threading.ThreadExceptionEventHandler(application_ThreadException);
                
                Application.Run(new MainForm());
                return 0;
            }
            catch (Exception x)
            {
                NotifyAboutError(x);
                Helper.QuickLogger.Log("Main exception: {0}", x);
                // A nonzero exit code tells the caller that setup failed.
                return -1;
            }
        }

        private static void application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            NotifyAboutError(e.Exception);
        }

        private static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            NotifyAboutError(e.ExceptionObject as Exception);
        }

        public static void NotifyAboutError(Exception x)
        {
            Trace.WriteLine("Error: " + x.Message + " " + x.StackTrace);
            Helper.QuickLogger.Log("Error: " + x.Message + " " + x.StackTrace);

            // In silent mode the error is only traced and logged, so no dialog blocks an
            // unattended run.
            if (!CommandLineHelper.IsSilent)
            {
                MessageBox.Show(string.Format(
                                    Properties.Resources.
                                        ClientSetup_SR_Program_NotifyAboutError_AnErrorHasOccurred,
                                    x.Message + Environment.NewLine + Environment.NewLine +
                                    x.StackTrace).Trim(), Properties.Resources.ClientSetup_SR_HelpMessageTitle);
            }
        }
    }
}
