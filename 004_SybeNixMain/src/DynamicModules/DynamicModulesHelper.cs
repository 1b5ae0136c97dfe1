/*
 * Finds the executable of a dynamically loaded module, downloading the module first through
 * DynamicModulesManager where needed. A proxy connection is ensured first, then the call runs in
 * one of two ways. On a background thread the manager is called directly. On any other thread the
 * call is moved into a BackgroundWorkerLongProgressGui with a progress text. Both ways pass the
 * resulting module directory to findExe, which picks the executable path.
 */
namespace SybeNix.Main.DynamicModules
{
    using System.Linq;
    using SybeNix.Main.WebAccess;
    using SybeNix.Main.Properties;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using System.ComponentModel;
    using SybeNix.Main.AppHost;
    using SybeNix.Main.Helper.Progress;
    using ZetaLongPaths;
    using System.Threading;

    /// <summary>
    /// Hilfsklasse für dynamischen Module-Management-Zugriff aus der GUI heraus.
    /// </summary>
    internal static class DynamicModulesHelper
    {

        /// <summary>
        /// Ruft ein <strong>ausführbares Modul</strong> dynamisch ab und gibt den Pfad auf die Executable frei.
        /// </summary>
        /// <param name="moduleName">ausführbares Modul</param>
        /// <param name="cancelable"></param>
        /// <returns>
        /// <para>Den Pfad auf die Executable-Datei</para>
        /// <para>oder <c>null</c>, falls keine gefunden wurde.</para>
        /// </returns>
        public static string CheckAndDownloadModule(string moduleName, Cancelable cancelable = null)
        {

            // Runs before either branch, so both the direct call and the worker download go
            // through the ensured proxy; the message names the module being fetched.
            ProxyEnsurer.EnsureProxyConnected(string.Format(Resources.ModuleDownload, moduleName), true);

            // Only a foreground thread gets the progress dialog; a background caller blocks on the
            // manager itself.
            if (Thread.CurrentThread.IsBackground)
            {

                #region Background Direct Call
                return findExe(DynamicModulesManager.CheckAndDownloadModule(moduleName, cancelable));
                #endregion Background Direct Call

            }
            else
            {

                #region Background Sync

                // Written inside the worker delegate and read only after the using block has
                // ended.
                ZlpDirectoryInfo result = null;

                var defaultMsg = Resources.DownloadingModules;

                using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                {
                    OwnerForm = MainHost.GetIntelligentActiveForm(null),
                    Worker = new DoWorkEventHandler((sender, e) =>
                    {
                        // Applies the application's culture to the worker thread, since the
                        // progress texts are set from there.
                        MainHost.Current.ApplyCulture();

                        var bw = ((BackgroundWorkerLongProgress)sender);
                        // A Cancelable passed by the caller is used unchanged. Otherwise a default
                        // one shows any string user state as the progress text, with an empty
                        // string falling back to defaultMsg, and answers CancelRequested once the
                        // worker has a pending cancellation.
                        result = DynamicModulesManager.CheckAndDownloadModule(moduleName, cancelable ?? new Cancelable((userState) =>
                        {
                            if (userState is string)
                                bw.SetProgressText(string.IsNullOrEmpty((string)userState) ? defaultMsg : (string)userState);

                            return (bw.CancellationPending) ? CancelMode.CancelRequested : CancelMode.Normal;
                        }));
                    }),
                    CancellationMode = ProgressCancellationMode.NotCancelable,
                    Text = defaultMsg
                }))
                {
                }

                return findExe(result);
                #endregion Background Sync

            }

        }

        /// <summary>
        /// Returns the full path of the first "*.exe" that GetFiles yields, skipping names ending
        /// in ".vshost.exe" with any casing. Returns null when nothing matches.
        /// </summary>
        private static string findExe(ZlpDirectoryInfo result)
        {
            var exeFile = result
                .GetFiles("*.exe")
                .FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));

            return exeFile?.FullName;
        }

    }
}
