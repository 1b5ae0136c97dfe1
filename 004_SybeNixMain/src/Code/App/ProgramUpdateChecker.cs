/*
 * Asks a web service whether a newer program version exists and acts on the answer. A check runs
 * either synchronously on demand, under a wait cursor, or asynchronously at most once per interval
 * when automatic checks are enabled. Both paths send the same request, built from the assembly
 * version, environment details and a "quiet-check" flag, and both hand the reply to
 * processUpdateCheckResult. That method notifies the main form, shows a "latest version" box, or
 * stays silent for a version the user already declined. Persisted values
 * "UseAutomaticUpdateCheck", "LastUpdateCheckDate" and "updateNotifyIfGreaterThan" carry state
 * between runs.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.CheckUpdate;
using SybeNix.Runtime.Code.Licensing;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Tools;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Code.App
{
    internal sealed class ProgramUpdateChecker
    {
        /// <summary>
        /// Minimum number of days between automatic checks, compared against the stored last-check
        /// date in needCheckForUpdates.
        /// </summary>
        private const int AutomaticUpdateCheckIntervalDays = 1;

        private static ProgramUpdateChecker _current;
        private static readonly object TypeLock = new object();

        /// <summary>
        /// Lazily creates the shared instance under TypeLock on first access; every caller uses
        /// this one object.
        /// </summary>
        public static ProgramUpdateChecker Current
        {
            get
            {
                if (_current == null)
                {
                    lock (TypeLock)
                    {
                        _current = new ProgramUpdateChecker();
                    }
                }

                return _current;
            }
        }

        /// <summary>
        /// Returns true only when both the persisted user setting and the "useAutomaticUpdateCheck"
        /// app setting convert to true, with true passed as the fallback for each. The setter
        /// writes only the persisted value, so a false app setting still disables checks.
        /// </summary>
        public static bool UseAutomaticUpdateCheck
        {
            get
            {
                bool useAutomaticUpdateCheckFromSettings = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("UseAutomaticUpdateCheck"), true);
                bool useAutomaticUpdateCheckFromAppSettings = ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["useAutomaticUpdateCheck"], true);
                if (useAutomaticUpdateCheckFromSettings && useAutomaticUpdateCheckFromAppSettings)
                {
                    return true;
                }
                return false;
            }

            set
            {
                PersistanceHelper.SaveValue("UseAutomaticUpdateCheck", value);
            }
        }

        private static bool needCheckForUpdates
        {
            get
            {
                if (UseAutomaticUpdateCheck)
                {
                    // Example: with the last check Monday 10:00 and now Tuesday 10:00, Monday plus
                    // one day is not later than now, so a check is due. With no stored date the
                    // MinValue fallback makes the first check due at once.
                    if (lastUpdateCheckDate.AddDays(AutomaticUpdateCheckIntervalDays) <= DateTime.Now)
                    {
                        // Check updates if there hasnt been check since at least 1 day
                        return true;
                    }
                }
                return false;
            }
        }

        private static DateTime lastUpdateCheckDate
        {
            // Falls back to DateTime.MinValue when nothing usable is stored, which makes a
            // never-checked install count as overdue.
            get { return ConvertHelper.ToDateTime(PersistanceHelper.RestoreValue("LastUpdateCheckDate"), DateTime.MinValue); }
            set { PersistanceHelper.SaveValue("LastUpdateCheckDate", value); }
        }

        public void CheckPerformAsyncUpdateCheck()
        {
            if (needCheckForUpdates)
            {
                // The date is stored before the asynchronous call starts, so a failing or
                // still-running call still counts as this interval's check and is not retried on
                // the next call.
                lastUpdateCheckDate = DateTime.Now;
                // Automatic checks run quietly, so the user sees nothing when the client is
                // already current.
                coreCheckForUpdatesAsync(true);
            }
        }

        public void CoreCheckForUpdates(bool quietIfNoUpdatePresent)
        {
            var currentVersion = getUpdateCheckVersion();
            LogCentral.Current.LogInfo(string.Format("About to check for updates for client with version '{0}'.", currentVersion));
            // The wait cursor is disposed when the using block ends, after the result has been
            // processed.
            using (var waitCursor = new WaitCursor(Host.GetIntelligentActiveForm(null)))
            {
                var ws = WebServiceManager.Current.CheckUpdateWS;

                UpdatePresentCheckResult result = null;
                // The second callback, which receives an exception, replaces the result with a
                // not-present one. A non-quiet manual check then ends in the "latest version"
                // message instead of an error.
                WebServiceManager.Current.GuardWebServiceCall(() =>
                {
                    ProxyProtect.DoProxyProtect(ws, Host.GetIntelligentActiveForm(null), () =>
                    {
                        result = ws.IsUpdatePresent(getUpdateCheckInfoAll(quietIfNoUpdatePresent));
                    });
                }, (ex) =>
                {
                    result = new UpdatePresentCheckResult { IsPresent = false };
                }, () =>
                {
                });
                // forceDialog is true here, so a manual check notifies even for a version the user
                // declined before.
                processUpdateCheckResult(result, quietIfNoUpdatePresent, true);
            }
        }

        private void coreCheckForUpdatesAsync(bool quietIfNoUpdatePresent)
        {
            try
            {
                var updateCheckInfoAll = getUpdateCheckInfoAll(quietIfNoUpdatePresent);

                LogCentral.Current.LogInfo(string.Format("About to check for updates for client with version '{0}'.", updateCheckInfoAll.EnvironmentInfo.VersionNo));
                var ws = WebServiceManager.Current.CheckUpdateWS;
                ws.IsUpdatePresentCompleted += wsIsUpdatePresentCompleted;
                // quietIfNoUpdatePresent is passed as the user state and comes back in e.UserState
                // to wsIsUpdatePresentCompleted.
                ws.IsUpdatePresentAsync(updateCheckInfoAll, quietIfNoUpdatePresent);
            }
            catch (WebException ex)
            {
                LogCentral.Current.LogError("Silently eating WebException when async checking for SybeNix Management updates.", ex);
            }
        }

        /// <summary>
        /// Builds the request sent by both check paths and by the setup download. The "quiet-check"
        /// custom value carries the flag as "True" or "False".
        /// </summary>
        private UpdatePresentCheckInformation getUpdateCheckInfoAll(bool quietIfNoUpdatePresent)
        {
            var currentVersion = getUpdateCheckVersion();
            var sanUpdateInfo = getUpdateCheckInfo();

            var updateWebCheck = new UpdatePresentCheckInformation
            {
                CurrentVersionStringToCheckAgainst = currentVersion.ToString(),
                EnvironmentInfo = sanUpdateInfo,
                CustomValues = new []
                {
                    new InfoValue {Key="quiet-check", Value=quietIfNoUpdatePresent.ToString()}
                }
            };

            return updateWebCheck;
        }

        private Version getUpdateCheckVersion()
        {
            // Uses the version of the assembly that contains this class, not
            // Host.ApplicationBuildVersion, which goes into EnvironmentInfo.VersionNo.
            return GetType().Assembly.GetName().Version;
        }

        private static SafeApplicationEnvironmentInformation getUpdateCheckInfo()
        {
            var sanUpdateInfo = new SafeApplicationEnvironmentInformation
            {
                LicenseKey = LicensingManager.Current.LicenseKey,
                NetVersion = Environment.Version.ToString(),
                UsedUILanguage3 = Host.Current.UsedUILanguage2,
                VersionDate = Host.Current.ApplicationBuildDate,
                VersionNo = Host.Current.ApplicationBuildVersion.ToString(),
                CurrentCultureLCID = System.Globalization.CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID,
                OS = Environment.OSVersion.VersionString
            };
            sanUpdateInfo.NetVersion = Environment.Version.ToString();
            return sanUpdateInfo;
        }

        private void processUpdateCheckResult(UpdatePresentCheckResult result, bool quietIfNoUpdatePresent, bool forceDialog=false)
        {
            if (result != null && result.CustomValues != null)
            {
                foreach (var ivp in result.CustomValues)
                {
                    if (!string.IsNullOrEmpty(ivp.Key))
                    {
                        // Keys are compared with the default case-sensitive ordinal comparison, so
                        // only the exact key "deactivate-license" matches.
                        if (string.Equals(ivp.Key, "deactivate-license"))
                        {
                            var deactivateLicense = ConvertHelper.ToBoolean(ivp.Value);
                        }
                    }
                }
            }
            if (result != null && result.IsPresent)
            {
                LogCentral.Current.LogInfo(string.Format("There IS an update available for client with version '{0}'.", getUpdateCheckVersion()));

                var updateNotifyIfGreaterThanString = PersistanceHelper.RestoreValue("updateNotifyIfGreaterThan") as string;
                // An absent or empty stored value means no version was declined, so every offered
                // update notifies. The stored and offered strings must parse as System.Version, or
                // the constructor throws.
                var updateNotifyIfGreaterThan = string.IsNullOrEmpty(updateNotifyIfGreaterThanString) ? null : new Version(updateNotifyIfGreaterThanString);
                var newVersion = new Version(result.NewVersionNumber);
                if (forceDialog || (updateNotifyIfGreaterThan == null) || (newVersion > updateNotifyIfGreaterThan))
                {
                    Host.Current.MainForm.NotifyUpdateAvailable(result);
                }
                else
                {
                    LogCentral.Current.LogInfo(string.Format("Already checked for update, user did NOT want to download the available update for client with version '{0}'. Not notifying for this version again.", getUpdateCheckVersion()));
                }
            }
            else
            {
                LogCentral.Current.LogInfo(string.Format("There are NO updates for client with version '{0}'.", getUpdateCheckVersion()));

                // The confirmation box is shown only for non-quiet checks; automatic checks with
                // no update stay silent.
                if (quietIfNoUpdatePresent == false)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = Host.GetIntelligentActiveForm(null),
                        Text = Resources.Str_ProgramUpdateChecker_HavingLatestVersion,
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Asterisk,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    });
                }
            }
        }

        public void HandleUpdatePresentManualClick(UpdatePresentCheckResult result, bool quietIfNoUpdatePresent)
        {
            // Yes downloads and runs the setup and then exits the application; any other dialog
            // result records the offered version as declined.
            var dr = UpdateAvailableMessageBoxForm.ShowAsMessageBox(Host.GetIntelligentActiveForm(null), result);
            if (dr == DialogResult.Yes)
            {
                var ws = WebServiceManager.Current.CheckUpdateWS;
                var sdc = new SetupDownloadController(ws);
                sdc.DownloadAndRunSetup(Host.GetIntelligentActiveForm(null), getUpdateCheckInfoAll(quietIfNoUpdatePresent), result.DirectDownloadUrl);
                // The forced-exit flag is set before Application.Exit, so the host knows the
                // shutdown was requested by the update.
                Host.Current.ForcedApplicationExit = true;
                Application.Exit();
            }
            else
            {
                LogCentral.Current.LogInfo(string.Format("User did NOT want to download the available update for client with version '{0}'.", getUpdateCheckVersion()));
                // Storing the offered version silences later automatic checks until the server
                // offers a strictly greater version.
                PersistanceHelper.SaveValue("updateNotifyIfGreaterThan", result.NewVersionNumber);
            }
        }

        private void wsIsUpdatePresentCompleted(object sender, IsUpdatePresentCompletedEventArgs e)
        {
            try
            {
                // Service errors are only logged, so an automatic check never interrupts the user.
                if (e.Error == null)
                {
                    // UserState holds the quiet flag passed to IsUpdatePresentAsync. forceDialog
                    // stays false, so declined versions are suppressed here.
                    processUpdateCheckResult(e.Result, Convert.ToBoolean(e.UserState));
                }
                else
                {
                    LogCentral.Current.LogError("Silently eating error when async checking for SybeNix Management updates.", e.Error);
                }
            }
            catch (WebException ex)
            {
                LogCentral.Current.LogError("Silently eating WebException when async checking for SybeNix Management updates.", ex);
            }
        }
    }
}
