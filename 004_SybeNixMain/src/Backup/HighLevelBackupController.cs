/*
 * Offers a scheduled project backup to the user and, if they accept, runs it on a background
 * worker behind a cancelable progress window. The controller captures the current project when it
 * is constructed. CheckCreateBackup does nothing in nonblocking GUI mode. Otherwise it checks the
 * backup schedule or the forceCreateBackup app setting, then the user's permission, and only then
 * asks. The worker and the completion handler share a local success flag, and a confirmation is
 * shown only if it is still true after the progress block ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.ThreadPooling;
using Cancelable = Ralvenor.VoyagerLibrary.Common.IO.Cancelable;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Backup
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    internal class HighLevelBackupController
    {
        #region Fields

        private readonly MainForm _form;
        private readonly Runtime.Code.BackupAndRestore.Backup.IBackupEnvironment _backupEnvironment;
        /// <summary>
        /// Captured once in the constructor, unlike the MainHost lookups inside CheckCreateBackup,
        /// which read the current project again when they run.
        /// </summary>
        private readonly Project _webProject;

        #endregion

        #region Init

        public HighLevelBackupController (Runtime.Code.BackupAndRestore.Backup.IBackupEnvironment backupEnvironment, MainForm form)
        {
            _backupEnvironment = backupEnvironment;
            _form = form;
            _webProject = MainHost.Current.CurrentProject;
        }

        #endregion

        #region Non Public Members

        /// <summary>
        /// Read from the app settings on every access. It both bypasses the schedule check and is
        /// passed on to CreateScheduledBackup.
        /// </summary>
        private static bool forceCreateBackup {
            get {
                return ConvertHelper.ToBoolean ((object) RuntimeBase.Code.Config.FlexibleConfigurationManager.AppSettings["forceCreateBackup"]);
            }
        }

        #endregion

        #region Public methods and operators

        public void CheckCreateBackup ()
        {
            var backupSettings = new ProjectBackupSettings (_webProject, _backupEnvironment);
            var shellArgs = new SybeNixCommandLineInfo (MainHost.Current);
            // In nonblocking GUI mode no dialog is shown and no backup is made.
            if (!shellArgs.IsNonblockingGui)
            {
                if (backupSettings.ShouldCreateScheduledBackupNow || forceCreateBackup)
                {
                    var projectController = new ProjectUserActionsController (_webProject, _webProject.Settings.CurrentUser);
                    if (projectController.CanCreateBackup ())
                    {
                        var dialogResult = BackupNowMessageBoxForm.ShowAsMessageBox (_form);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The current user's SAM name is saved here and written back to the
                            // project settings once the progress block has ended.
                            var originalUser = MainHost.Current.CurrentProject.Settings.CurrentUserSamName;
                            MainHost.Current.MainForm.OneTimeLoginUserSamName = originalUser;

                            var success = false;

                            var bgGuiParams = new BackgroundWorkerLongProgressGuiParameters ();
                            // Runs off the UI thread. An OperationCanceledException, or any other
                            // exception that CancelHelper treats as a cancellation, is swallowed
                            // and leaves success false. Other exceptions are rethrown to the
                            // worker.
                            bgGuiParams.Worker = delegate (object sender, DoWorkEventArgs e)
                            {
                                var bw = (BackgroundWorker) sender;
                                try
                                {
                                    var controller = new ProjectBackupController (_webProject, _backupEnvironment);
                                    // The backup polls this callback. It reports Cancel once the
                                    // progress window has requested cancellation on the worker.
                                    Cancelable cancel = new Cancelable (state => {
                                                                            return (bw.CancellationPending ? CancelMode.Cancel : CancelMode.None);
                                                                        });
                                    controller.CreateScheduledBackup (cancel, forceCreateBackup);
                                    success = true;
                                }
                                catch (OperationCanceledException)
                                {
                                    // ignored
                                }
                                catch (Exception ex)
                                {
                                    if (!CancelHelper.IsOperationCanceledException (ex))
                                    {
                                        throw;
                                    }
                                }
                            };
                            // Errors that are not cancellations are rethrown from here. An error
                            // or a cancellation also clears success, which covers outcomes the
                            // worker delegate itself did not catch.
                            bgGuiParams.RunWorkerCompleted = delegate (object s, RunWorkerCompletedEventArgs args)
                            {
                                if (args != null)
                                {
                                    if (args.Error != null && !CancelHelper.IsOperationCanceledException (args.Error))
                                    {
                                        throw args.Error;
                                    }

                                    if (args.Error != null || args.Cancelled)
                                    {
                                        success = false;
                                    }
                                }
                            };
                            bgGuiParams.Text = Resources.BackIsCreated;
                            bgGuiParams.CancellationMode = ProgressCancellationMode.Cancelable;

                            // The block has no body. The code after it reads success, so it
                            // depends on the worker having completed by the time this block ends.
                            using (new BackgroundWorkerLongProgressGui (bgGuiParams))
                            {
                            }

                            MainHost.Current.CurrentProject.Settings.CurrentUserSamName = originalUser;

                            // Only a backup that completed without error or cancellation gets this
                            // confirmation. Failures that are rethrown never reach it, and neither
                            // does the user restore on the line above.
                            if (success)
                            {
                                var info = new MyMessageBoxInformation ();
                                info.Owner = _form;
                                info.Text = Resources.BackupSuccessfullyCreated;
                                info.Caption = $"SybeNix Management {AppVersionInfo.Version.Major}";
                                info.Buttons = MessageBoxButtons.OK;
                                info.Icon = MessageBoxIcon.Information;
                                // The information box closes itself after the default countdown,
                                // and the countdown is shown to the user.
                                info.CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDown;
                                info.VisualCloseCountDown = true;
                                MyMessageBox.Show (info);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
