/*
 * Checks a web service for a newer program version and tells the user when one is found. An
 * automatic check runs asynchronously at most once per day, and only if both the persisted setting
 * and the configured setting allow it. A manual check runs synchronously behind a wait cursor and
 * always shows a result. Both paths send the same version and environment payload and end in
 * processUpdateCheckResult. HandleUpdatePresentManualClick either downloads the setup and exits
 * the application, or records the declined version so later automatic checks stay silent about it.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.CheckUpdate;
using SybeNix.Main.Properties;
using SybeNix.Main.WebAccess;
using SybeNix.Runtime.Code;
using SybeNix.Runtime.Code.FolderStorages;
using SybeNix.Runtime.Code.Licensing;
using SybeNix.RuntimeBase.Code.Config;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.Updating.Program
{
    /// <summary>
    /// A single instance is handed out through Current, and all timing state is persisted rather
    /// than kept in fields.
    /// </summary>
    internal sealed class ProgramUpdateChecker
    {
        private static readonly object TypeLock = new object();
        /// <summary>
        /// Minimum number of days between two automatic checks, compared against the persisted last
        /// check date.
        /// </summary>
        private const int AutomaticUpdateCheckIntervalDays = 1;
        private static ProgramUpdateChecker _current;


        /// <summary>
        /// Creates the instance on first access and reuses it on every later call.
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
        /// Both values fall back to true when they are missing or cannot be converted, so automatic
        /// checking is on unless either source turns it off.
        /// </summary>
        private static bool UseAutomaticUpdateCheck
        {
            get                
            {
                var useAutomaticUpdateCheckPersisted = PersistanceHelper.RestoreValue("UseAutomaticUpdateCheck");
                var useAutomaticUpdateCheckConfigured = FlexibleConfigurationManager.AppSettings["useAutomaticUpdateCheck"];
                var uaucp = ConvertHelper.ToBoolean(useAutomaticUpdateCheckPersisted, true);
                var uauc = ConvertHelper.ToBoolean(useAutomaticUpdateCheckConfigured, true);
                var returnValue = uaucp && uauc;
                LogCentral.Current.Info(string.Format("[Update checking] UseAutomaticUpdateCheck is " + "about to return '{0}'.", returnValue));
                return returnValue;
            }
        }

        /// <summary>
        /// When automatic checking is allowed, a check is due once a full interval has passed since
        /// the last check. For example, a check stored at 10:00 yesterday makes this false at 09:00
        /// today and true from 10:00 on.
        /// </summary>
        private static bool needCheckForUpdates
        {
            get
            {
                if (UseAutomaticUpdateCheck)
                {
                    var returnValue = (lastUpdateCheckDate.AddDays(
                        AutomaticUpdateCheckIntervalDays) <= DateTime.Now);
                    LogCentral.Current.Info(string.Format("[Update checking] " +
                        "needCheckForUpdates is about to return '{0}'.", returnValue));
                    return returnValue;
                }
                LogCentral.Current.Info("[Update checking] " +
                    "needCheckForUpdates is about to return 'FALSE'.");
                return false;
            }
        }

        /// <summary>
        /// A missing or unreadable stored value becomes DateTime.MinValue, which makes the first
        /// automatic check due at once.
        /// </summary>
        private static DateTime lastUpdateCheckDate
        {
            get
            {
                var returnValue = ConvertHelper.ToDateTime(
                    PersistanceHelper.RestoreValue("LastUpdateCheckDate"), DateTime.MinValue);
                LogCentral.Current.Info(string.Format("[Update checking] " +
                        "lastUpdateCheckDate is about to return '{0}'.", returnValue));
                return returnValue;
            }

            set
            {
                LogCentral.Current.Info(string.Format("[Update checking] " +
                        "Setting lastUpdateCheckDate to '{0}'.", value));
                PersistanceHelper.SaveValue("LastUpdateCheckDate", value);
            }
        }

        /// <summary>
        /// The date is stored before the asynchronous call starts, so a check that later fails
        /// still waits a full interval before the next one.
        /// </summary>
        public void CheckPerformAsyncUpdateCheck()
        {
            if (needCheckForUpdates)
            {
                LogCentral.Current.Info("[Update checking] About perform " +
                    "'CheckPerformAsyncUpdateCheck'.");
                lastUpdateCheckDate = DateTime.Now;
                coreCheckForUpdatesAsync(true);
            }
            else
            {
                LogCentral.Current.Info("[Update checking] Not performing " +
                    "'CheckPerformAsyncUpdateCheck'.");
            }
        }

        /// <summary>
        /// Manual, blocking check whose result always goes through processUpdateCheckResult with
        /// forceDialog set.
        /// </summary>
        public void CoreCheckForUpdates(bool quietIfNoUpdatePresent)
        {
            LogCentral.Current.Info(string.Format("[Update checking] " +
                "About perform 'CoreCheckForUpdates' with parameter " +
                    "quietIfNoUpdatePresent = '{0}'.", quietIfNoUpdatePresent));
            var versionUsed = getUpdateCheckVersion();
            var noInternetReason = Resources.NeedInternetForUpdateCheck;
            // Both connectivity helpers are called before any web service call is made.
            InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(noInternetReason,
                true, false);
            InternetConnectionCheckerHelper.CheckOrThrowZetaWebServerNotAvailable(noInternetReason,
                true, false);
            LogCentral.Current.Info(string.Format("[Update checking] About to check for updates for client with version '{0}'.", versionUsed));
            using (new WaitCursor(MainHost.GetIntelligentActiveForm()))
            {
                var ws = WebServiceManager.Current.CheckUpdateWS;
                UpdatePresentCheckResult result = null;
                // The error handler turns any failed call into a result with no update present.
                // When quietIfNoUpdatePresent is false, the user then sees the "latest version"
                // message.
                WebServiceManager.GuardWebServiceCall(delegate
                {
                    ProxyProtect.DoProxyProtect(ws, MainHost.GetIntelligentActiveForm(),
                        delegate
                        {
                            result = ws.IsUpdatePresent(getUpdateCheckInfoAll(quietIfNoUpdatePresent));
                        });
                }, delegate (Exception ex)
                {
                    result = new UpdatePresentCheckResult { IsPresent = false };
                }, delegate
                {
                });
                processUpdateCheckResult(result, quietIfNoUpdatePresent, true);
            }
        }

        /// <summary>
        /// Fire-and-forget variant: the quiet flag is passed as user state and read back in
        /// wsIsUpdatePresentCompleted. Nothing happens when no internet connection is found.
        /// </summary>
        private void coreCheckForUpdatesAsync(bool quietIfNoUpdatePresent)
        {
            if (InternetConnectionChecker.IsConnectedToInternet(false))
            {
                try
                {
                    var updateCheckInfoAll = getUpdateCheckInfoAll(quietIfNoUpdatePresent);
                    LogCentral.Current.Info("[Update checking] About to check for updates for client with version '" +
                        updateCheckInfoAll.EnvironmentInfo.VersionNo + "'.");
                    var ws = WebServiceManager.Current.CheckUpdateWS;
                    ws.IsUpdatePresentCompleted += wsIsUpdatePresentCompleted;
                    ws.IsUpdatePresentAsync(updateCheckInfoAll, quietIfNoUpdatePresent);
                }
                catch (WebException ex)
                {
                    LogCentral.Current.LogError("[Update checking] Silently eating WebException when async " +
                        "checking for SybeNix Management updates.", ex);
                }
            }
        }

        /// <summary>
        /// Builds the request payload: the version to compare against (including any configured
        /// offset), environment details, and key/value diagnostics about the command line, the
        /// working folder and the entry assembly location.
        /// </summary>
        private UpdatePresentCheckInformation getUpdateCheckInfoAll(bool quietIfNoUpdatePresent)
        {
            var updateCheckVersion = getUpdateCheckVersion();
            var updateCheckInfo = getUpdateCheckInfo();

            var updateCheckInfoAll = new UpdatePresentCheckInformation
                                     {
                                         CurrentVersionStringToCheckAgainst = updateCheckVersion.ToString(),
                                         EnvironmentInfo = updateCheckInfo,
                                         CustomValues = new[]
                                                        {
                                                            new InfoValue
                                                            {
                                                                Key = "quiet-check",
                                                                Value = quietIfNoUpdatePresent.ToString()
                                                            },
                                                            new InfoValue
                                                            {
                                                                Key = "program-commandline",
                                                                Value = Environment.CommandLine
                                                            },
                                                            new InfoValue
                                                            {
                                                                Key = "program-currentdirectory",
                                                                Value = Environment.CurrentDirectory
                                                            },
                                                            new InfoValue
                                                            {
                                                                Key = "program-entryassembly-location",
                                                                Value = System.Reflection.Assembly.GetEntryAssembly()?.Location ?? string.Empty
                                                            },
                                                            new InfoValue
                                                            {
                                                                Key = "program-currentdirectory-currentuserhaswritepermissions",
                                                                Value = FolderStorageImplementation.HasCurrentWindowsUserWritePermissions(
                                                                    new ZlpDirectoryInfo(Environment.CurrentDirectory)).ToString()
                                                            },
                                                            new InfoValue
                                                            {
                                                                Key = "program-entryassembly-location-currentuserhaswritepermissions",
                                                                Value = FolderStorageImplementation.HasCurrentWindowsUserWritePermissions(
                                                                    new ZlpFileInfo(System.Reflection.Assembly.GetEntryAssembly()?.Location).Directory).ToString()
                                                            }
                                                        }
                                     };
            return updateCheckInfoAll;
        }

        private Version getUpdateCheckVersion()
        {
            var updateCheckVersion = GetType().Assembly.GetName().Version;

            int major = updateCheckVersion.Major;
            int minor = updateCheckVersion.Minor;
            int build = updateCheckVersion.Build;
            int revision = updateCheckVersion.Revision;

            var faking = FlexibleConfigurationManager.AppSettings["updateCheckAddVersion"] ??
                      string.Empty;
            var fakingParts = faking.Split(new[]{'.'},
                                           StringSplitOptions.RemoveEmptyEntries).ToList();
            // Pads a missing or short setting with zeros so that the four indexes below always
            // exist.
            while (fakingParts.Count < 4)
            {
                fakingParts.Add("0");
            }
            var fakingIntParts = fakingParts.Select(int.Parse).ToList();
            major += fakingIntParts[0];
            minor += fakingIntParts[1];
            build += fakingIntParts[2];
            revision += fakingIntParts[3];
            return new Version(major, minor, build, revision);
        }

        /// <summary>
        /// Collects license, runtime, culture, OS and build details for the environment part of the
        /// payload.
        /// </summary>
        private static SafeApplicationEnvironmentInformation getUpdateCheckInfo()
        {
            var updateCheckInfo = new SafeApplicationEnvironmentInformation
                                  {
                                      LicenseKey = LicensingManager.Current.GetLicenseKey(
                                          MainHost.Current),
                                      NetVersion = Environment.Version.ToString(),
                                      UsedUILanguage3 = MainHost.Current.UsedUILanguage2,
                                      VersionDate = MainHost.Current.ApplicationBuildDate,
                                      VersionNo = MainHost.Current.ApplicationBuildVersion.ToString(),
                                      CurrentCultureLCID = System.Globalization.CultureInfo.CurrentCulture.LCID,
                                      CurrentUICultureLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID,
                                      OS = Environment.OSVersion.VersionString
                                  };
            return updateCheckInfo;
        }

        /// <summary>
        /// Shared end point of the manual and asynchronous checks. The server's NewVersionNumber is
        /// compared with the version the user last declined, which HandleUpdatePresentManualClick
        /// stores under "updateNotifyIfGreaterThan".
        /// </summary>
        private void processUpdateCheckResult(UpdatePresentCheckResult result, bool quietIfNoUpdatePresent, bool forceDialog = false)        
        {
            LogCentral.Current.Info("[Update checking] About to enter " +
                "function processUpdateCheckResult.");
            if (result?.CustomValues != null)
            {
                foreach (var customValue in result.CustomValues)
                {
                    if (!string.IsNullOrEmpty(customValue.Key))
                    {
                        if (string.Equals(customValue.Key, "deactivate-license"))
                        {
                            ConvertHelper.ToBoolean(customValue.Value);
                        }
                    }
                }
            }
            // A null result counts as no update present.
            if ((result != null) &&
                (result.IsPresent))
            {
                LogCentral.Current.Info("[Update checking] There IS an update available for client with " +
                    string.Format("version '{0}'.", getUpdateCheckVersion()));

                var lastIgnoredVersionString = PersistanceHelper.RestoreValue(
                    "updateNotifyIfGreaterThan") as string;
                // When no version has been declined yet, lastIgnoredVersion stays null and the
                // user is always notified.
                var lastIgnoredVersion = string.IsNullOrEmpty(lastIgnoredVersionString) ?
                    null :
                    new Version(lastIgnoredVersionString);
                // The Version constructor throws if the server sends a malformed number.
                var lastAvailableVersion = new Version(result.NewVersionNumber);

                if (forceDialog ||
                    (lastIgnoredVersion == null) ||
                    (lastAvailableVersion > lastIgnoredVersion))
                {
                    // Update available OR newer update is available (so DO 
                    // NOT re-notify about this!).
                    MainHost.Current.MainForm.NotifyUpdateAvailable(result, forceDialog);
                }
                else
                {
                    LogCentral.Current.Info("[Update checking] Already checked for update, user did NOT want to download the available " +
                        string.Format("update for client with version '{0}'. Not notifying for this version again.", getUpdateCheckVersion()));
                }
            }
            else
            {
                LogCentral.Current.Info(string.Format("[Update checking] There are NO updates " +
                    "for client with version '{0}'.", getUpdateCheckVersion()));
                // The "latest version" message appears only for non-quiet checks. Automatic checks
                // are always quiet.
                if (!quietIfNoUpdatePresent)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                                      {
                                          Owner = MainHost.GetIntelligentActiveForm(),
                                          Text = Resources.Str_ProgramUpdateChecker_HavingLatestVersion,
                                          Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                                          Buttons = MessageBoxButtons.OK,
                                          Icon = MessageBoxIcon.Information,
                                          DefaultButton = MessageBoxDefaultButton.Button1
                                      });
                }
            }
        }

        /// <summary>
        /// Answer to the update dialog: Yes downloads and runs the setup, then exits the
        /// application; any other answer stores the offered version so that
        /// processUpdateCheckResult can skip it later.
        /// </summary>
        public void HandleUpdatePresentManualClick(UpdatePresentCheckResult result, bool quietIfNoUpdatePresent)
        {
            var dialogResult = UpdateAvailableMessageBoxForm.ShowAsMessageBox(
                MainHost.GetIntelligentActiveForm(), result);
            if (dialogResult == DialogResult.Yes)
            {
                var setupDownloadController = new SetupDownloadController(
                    WebServiceManager.Current.CheckUpdateWS);
                setupDownloadController.DownloadAndRunSetup(
                    MainHost.GetIntelligentActiveForm(),
                    getUpdateCheckInfoAll(quietIfNoUpdatePresent),
                    result.DirectDownloadUrl);
                //we do NOT want to prevent killing of the instance
                MainHost.Current.ForcedApplicationExit = true;
                Application.Exit();
            }
            else
            {
                LogCentral.Current.Info("[Update checking] User did NOT want to download the available " +
                    string.Format(
                        "update for client with version '{0}'.",
                        getUpdateCheckVersion()));
                // Stores the offered version, not the running one, so only a strictly greater
                // version triggers an automatic notification again.
                PersistanceHelper.SaveValue("updateNotifyIfGreaterThan", result.NewVersionNumber);
            }
        }

        /// <summary>
        /// Completion handler for the asynchronous check. UserState carries the quiet flag given to
        /// IsUpdatePresentAsync, and forceDialog is false so that declined versions stay filtered.
        /// </summary>
        private void wsIsUpdatePresentCompleted(object sender,
                                                IsUpdatePresentCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    processUpdateCheckResult(e.Result, Convert.ToBoolean(e.UserState), false);
                }
                else
                {
                    LogCentral.Current.LogError("[Update checking] Silently eating error " +
                        "when async checking for SybeNix Management updates.", e.Error);
                }
            }
            catch (WebException ex)
            {
                LogCentral.Current.LogError("[Update checking] Silently eating WebException " +
                    "when async checking for SybeNix Management updates.", ex);
            }
        }
    }
}
