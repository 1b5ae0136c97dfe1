/*
 * Runs the main window's project lifecycle: picking, loading and closing a project folder, and the
 * startup sequence that decides which project to open first. Every load ends in the private
 * three-argument LoadProject. It closes any loaded project, loads the new one, refreshes the tree,
 * ribbon caption and status warnings, and records the folder under the LastProjectFolderPath key
 * that startup reads again later. Closing goes through the four-argument closeProject. It shuts
 * child forms, closes the project (behind a progress window when the thread pool is busy),
 * recreates the project session and reattaches the CheckOpen, Loaded, Closing and Closed handlers.
 * Those handlers then drive status labels, the keep-alive timer, IPC notifications and backups,
 * while the other menu handlers open dialogs under project locks or route commands to the tree.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;

using SpecializedMessageBox = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox;
using SpecializedMessageBoxInformation = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation;

using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;

using ZetaAsync;

using ZetaLongPaths;

using SybeNix.AppVersion;
using SybeNix.DynamicScripting.Code.Core;
using SybeNix.Main.App;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attributes;
using SybeNix.Main.Backup;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Logging;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.Startup;
using SybeNix.Main.Project;
using SybeNix.Main.Project.Settings;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using SybeNix.Main.Updating.Program;
using SybeNix.Main.UriSchemeHandling;
using SybeNix.Main.UserManagement;
using SybeNix.Main.UI.Attributes;
using SybeNix.Main.UI.Main;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Main
{
	/// <summary>
	/// Class for main form.
	/// </summary>
	public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
	{
        #region Methods

        #region High level load standard project

        /// <summary>
        /// Opens the folder named Standard inside the projects folder. Returns true only when that
        /// folder passes IsValidFolderPath and has been handed to LoadProject. Otherwise it shows
        /// an OK-only error box and returns false. It shares the owner-to-bool shape of
        /// highLevelLoadProject and highLevelCreateProject, which is what lets all three be passed
        /// to WelcomeForm.Initialize.
        /// </summary>
        private bool highLevelLoadStandardProject(IWin32Window owner)
        {
            ZlpDirectoryInfo path = MainHost.Current.ProjectsFolder.CombineDirectory("Standard");
            ProjectHelper helper = new ProjectHelper();
            if (helper.IsValidFolderPath(path))
            {
                LoadProject(new ZlpFileOrDirectoryInfo(path));
                return true;
            }
            else
            {
                // The caption carries only the major part of the version, so version 7.2 gives a
                // caption ending in 7.
                SpecializedMessageBoxInformation messageBoxParams = new SpecializedMessageBoxInformation
                {
                    Owner = owner,
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Text = Properties.Resources.SR_StandardProjectNotFound,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Hand
                };

                SpecializedMessageBox.Show(messageBoxParams);
            }

            return false;
        }

        #endregion

        #region High level load project

        /// <summary>
        /// Starts the project picker at the remembered folder, with the projects folder path
        /// supplied as the fallback value. The owner is cast to Form, so any other IWin32Window
        /// throws InvalidCastException. Returns true only when the dialog ends with OK and the
        /// chosen folder has been passed to LoadProject.
        /// </summary>
        private bool highLevelLoadProject(IWin32Window owner)
        {
            string firstTryPreviousPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", MainHost.Current.ProjectsFolder.FullName)
                as string;

            SelectProjectHelper helper = new SelectProjectHelper((Form)owner, firstTryPreviousPath);
            if (helper.ShowDialog() == DialogResult.OK)
            {
                LoadProject(new ZlpFileOrDirectoryInfo(helper.FolderPath));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region handleNeedBackup

        /// <summary>
        /// OneIgnoreBackup works as a one-shot switch: when set, one backup check is skipped. It is
        /// cleared on every call, so the next project load is checked again. Called as the last
        /// step of project_Loaded.
        /// </summary>
        private void handleNeedBackup()
        {
            if (!OneIgnoreBackup)
            {
                HighLevelBackupController controller = new HighLevelBackupController(MainHost.Current, this);
                controller.CheckCreateBackup();
            }

            OneIgnoreBackup = false;
        }

        #endregion

        #region openProjectToolStripMenuItem_Click

        /// <summary>
        /// The result is ignored, so a cancelled picker simply leaves the current state unchanged.
        /// </summary>
        private void openProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            highLevelLoadProject(this);
        }

        #endregion

        #region LoadProject

        /// <summary>
        /// Loads the project.
        /// </summary>
        /// <param name="fileOrFolderPath">The file or folder path.</param>
        /// <param name="closeOpenForms">if set to <c>true</c> [close open forms].</param>
        public void LoadProject(ZlpFileOrDirectoryInfo fileOrFolderPath, bool closeOpenForms = true)
        {
            // A call with a single argument binds to the overload below, which has no optional
            // parameter, because C# prefers a candidate without omitted optional arguments. This
            // one runs only when closeOpenForms is passed explicitly. Both public overloads turn
            // the input into a loadable folder and always add it to the MRU list.
            var path = ProjectHelper.MakeLoadableFolderPath(fileOrFolderPath);
            LoadProject(path, true, closeOpenForms);
        }

        /// <summary>
        /// Loads the project.
        /// </summary>
        /// <param name="fileOrFolderPath">The file or folder path.</param>
        public void LoadProject(ZlpFileOrDirectoryInfo fileOrFolderPath)
        {
            var path = ProjectHelper.MakeLoadableFolderPath(fileOrFolderPath);
            LoadProject(path, true, true);
        }

        /// <summary>
        /// Loads the project.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="addToMru">if set to <c>true</c> [add to MRU].</param>
        /// <param name="closeOpenForms">if set to <c>true</c> [close open forms].</param>
        private void LoadProject(ZlpDirectoryInfo path, bool addToMru, bool closeOpenForms = true)
        {
            // The wait cursor stays up for the whole sequence, including closing the previous
            // project.
            using (new WaitCursor(this))
            {
                // The finally block marks command states dirty and notifies the tree of selection
                // changes whether the load succeeded or threw.
                try
                {
                    // A loaded project is closed first through CloseProjectIntelligent. That close
                    // clears the persisted LastProjectFolderPath and never allows cancelling, and
                    // the save further down writes the path again once the new project has loaded.
                    if (MainHost.Current.CurrentProject.IsLoaded)
                    {
                        CloseProjectIntelligent(new AsynchronousCancelTimeOutWrapper(AsynchronousCancelTimeOutWrapper.Normal), closeOpenForms);
                    }

                    // Adjust configuration file name.
                    ProjectHelper helper = new ProjectHelper();
                    helper.AdjustConfigurationFileName(path);

                    // Load the project.
                    MainHost.Current.CurrentProject.Load(path);

                    // Set main captions.
                    ribbon.ApplicationDocumentCaption = path.Name;

                    // Show information in tree.
                    MainTree.TreeView.ClearNavigationList();
                    // The navigation list is cleared before the lists are refilled, so back and
                    // forward cannot step to entries from the previous project.
                    MainTree.InitiallyFillLists();

                    // Update label.
                    updateFilterLabel();

                    // One of four states is shown: logging and profiling, logging only, profiling
                    // only, or neither. In the last case the warning label is emptied and hidden.
                    if (LogFileManager.IsLoggingActivated &&
                        LogFileManager.IsProfilingActivated)
                    {
                        warningStaticLabel.Caption = Properties.Resources.LoggingAndProfilingActive;
                        warningStaticLabel.Visibility = BarItemVisibility.Always;
                    }
                    else if (LogFileManager.IsLoggingActivated)
                    {
                        warningStaticLabel.Caption = Properties.Resources.LoggingActive;
                        warningStaticLabel.Visibility = BarItemVisibility.Always;
                    }
                    else if (LogFileManager.IsProfilingActivated)
                    {
                        warningStaticLabel.Caption = Properties.Resources.ProfilingActive;
                        warningStaticLabel.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        warningStaticLabel.Caption = string.Empty;
                        warningStaticLabel.Visibility = BarItemVisibility.Never;
                    }

                    // Save recently opened project to re-open
                    // on application startup.
                    PersistanceHelper.SaveValue("LastProjectFolderPath", path.FullName);

                    // The MRU entry is created with Directory as its preferred type, because path
                    // is a folder at this point.
                    if (addToMru)
                    {
                        _mruMenu.AddFile(new ZlpFileOrDirectoryInfo(
                            path.FullName,
                            ZlpFileOrDirectoryInfo.PreferedType.Directory));
                    }

                    // Update the review button.
                    UpdateReviewButton();
                }
                catch (Exception)
                {
                    // On any failure the remembered folder is cleared before rethrowing, so a
                    // ShowLast startup does not retry a project that just failed to load. Using
                    // throw without an argument keeps the original stack trace.
                    PersistanceHelper.SaveValue("LastProjectFolderPath", null);
                    throw;
                }
                finally
                {
                    // Reset the menus.
                    UICommandRoutingEngine.Current.NotifyStateDirty();

                    // Update the tree.
                    MainTree.NotifySelectionChanged();
                }
            }
        }

        #endregion

        #region Close project

        /// <summary>
        /// Closes the project intelligent.
        /// </summary>
        /// <param name="cancel">The cancel.</param>
        /// <param name="closeOpenForms">if set to <c>true</c> [close open forms].</param>
        public void CloseProjectIntelligent(IAsynchronousCancel cancel, bool closeOpenForms = true)
        {
          // Uses the two-argument closeProject, which clears the remembered folder and disallows
          // cancelling. DoEvents then processes pending window messages before the caller goes on,
          // for example before LoadProject loads the next project.
          this.closeProject(cancel, closeOpenForms);
          Application.DoEvents();
        }

        /// <summary>
        /// Closes the project.
        /// </summary>
        /// <param name="cancel">The cancel.</param>
        /// <param name="closeOpenForms">if set to <c>true</c> [close open forms].</param>
        private void closeProject(IAsynchronousCancel cancel, bool closeOpenForms = true)
        {
            // Fixed choices for this path: clear the remembered folder and never let the user
            // cancel the close.
            closeProject(cancel, true, false, closeOpenForms);
        }

        /// <summary>
        /// Closes the project.
        /// </summary>
        /// <param name="cancel">The cancel.</param>
        /// <param name="closeOpenForms">if set to <c>true</c> [close open forms].</param>
        /// <returns>
        /// true if closing the project was cancelled.
        /// </returns>
        private bool closeProject(IAsynchronousCancel cancel, bool clearLastProjectFolderPath, bool canCancel, bool closeOpenForms = true)
        {
            // IsClosingProject stays true for the whole close sequence and is set back to false
            // only at its final step.
            IsClosingProject = true;

            if (closeOpenForms)
            {
                // Try to close all open child forms.
                foreach (var openForm in Application.OpenForms.Cast<Form>().ToArray().Where(form => form != this && form.Parent == null))
                {
                    openForm.Close();
                }
            }

            if (clearLastProjectFolderPath)
            {
                PersistanceHelper.SaveValue("LastProjectFolderPath", null);
            }

            if (MainHost.Current.CurrentProject.IsLoaded)
            {
                removeTreeFilter(false, false);
            }

            // The number of queued pool work items decides how closing is shown. Above 20 with a
            // loaded project, the close runs inside a progress window. For example, 25 queued
            // items show the window, while 20 or fewer close directly on this thread.
            int tasks = MainHost.Current.ThreadPoolManager.QueuedWorkItemSize;

            // The cancel-button callback writes this flag and the code after the close reads it,
            // so it is declared outside both lambdas.
            var cancelled = new SyncBoolean(false);

            if (tasks > 20 && MainHost.Current.CurrentProject.IsLoaded)
            {
                // Opens a new window, asking the user to
                // cancel the process.
                var finished = new ManualResetEvent(false);

                // The worker closes the project and then sets finished. A cancel click records the
                // cancellation, signals the same cancel object that Close received, and returns
                // the finished event, which is set once Close returns. With canCancel false the
                // window is built with cancellation not allowed.
                var parameters = new BackgroundWorkerLongProgressGuiParameters()
                {
                    Worker = (sender, val) =>
                    {
                        MainHost.Current.CurrentProject.Close(cancel, true);

                        finished.Set();
                    },
                    CancelButtonClicked = () =>
                    {
                        cancelled.SetValue(true);

                        cancel.Cancel();

                        return finished;
                    },
                    Text = Properties.Resources.SR_MainForm_closeProject_PleaseWaitWhileClosingProject,
                    CancellationMode = canCancel ? ProgressCancellationMode.FullyAllowed : ProgressCancellationMode.NotAllowed,
                    OwnerForm = this
                };

                // All work is described by the parameters. The using block has no body and only
                // makes sure the progress object is disposed.
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                    // Finished.
                }
            }
            else if (MainHost.Current.CurrentProject.IsLoaded)
            {
                MainHost.Current.CurrentProject.Close(cancel, true);
            }

            // Cancelling does not stop the rest of the method: the UI is still reset and the
            // session recreated, and the flag is returned to the caller.
            if (cancelled.GetValue())
            {
                LogCentral.Current.LogInfo("User has canceled waiting for project to be closed.");
            }

            // From here on the window is reset to the no-project state, whether or not a project
            // was loaded on entry.
            MainTree.Clear();

            clearFilterDropDownMenu();
            clearRightArea();

            ribbon.ApplicationDocumentCaption = string.Empty;
            UICommandRoutingEngine.Current.NotifyStateDirty();

            UpdateUI();

            // Recreate the project session.
            MainHost.Current.RecreateProject();

            // Runs after RecreateProject has replaced the session, so the collection happens once
            // the closed project's session is no longer the current one.
            GCHelper.FullCollect(true);

            // Handlers are reattached on every close because CurrentProject is read anew after
            // RecreateProject. The Loaded, Closing and Closed handlers must be registered on the
            // current session.
            connectProjectEvents();

            IsClosingProject = false;

            return cancelled.GetValue();
        }

        /// <summary>
        /// Readable by other code to tell that a close is in progress. The private setter means
        /// only closeProject changes it.
        /// </summary>
        public bool IsClosingProject { get; private set; }

        #endregion

        #region clearRightArea

        private void clearRightArea()
        {
            mainAreaControl.Clear();
        }

        #endregion

        #region mainForm_Shown

        /// <summary>
        /// Startup sequence, run when the main window is first shown. Services start first: the
        /// thread pool, IPC, and profiling on that pool. First-start setup and project events
        /// follow. A project is then taken from the command line or URI handler, else from the
        /// remembered folder, else from the first valid folder under the projects folder.
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e)
        {
            MainHost.Current.ThreadPoolManager.Start();
            MainHost.Current.StartIpcCommunicationController();

            ProfilingManager.Start(MainHost.Current.ThreadPoolManager);

            new FirstStartPerformer().Perform(MainHost.Current, false);

            // These events can only be correctly setup after the CurrentProject IS instanced.
            // This is the case here the first time.
            connectProjectEvents();

            // Either by the URL scheme hanlder, a project path has been given or
            // the application was executed with a unique custom file type file.
            bool openedProject = checkAndLoad(new SybeNixCommandLineInfo(MainHost.Current).IntelligentGetProjectPath(MainHost.Current));

            var isProjectLoaded = openedProject;
            var behaviour = MainHost.Current.Options.StartupBehaviour;

            // Only the ShowLast behaviour tries earlier folders. If the remembered folder was
            // deleted, IsValidFolderPath fails. Provided no project was loaded yet, the first
            // subfolder of the projects folder that passes validation is then loaded. If none
            // passes, nothing is loaded.
            if (!openedProject && behaviour == StartupBehaviour.ShowLast)
            {
                // The project could be deleted after we used it the last time.
                string path = PersistanceHelper.RestoreValue("LastProjectFolderPath") as string;
                if (new ProjectHelper().IsValidFolderPath(path))
                {
                    LoadProject(new ZlpFileOrDirectoryInfo(path));
                    isProjectLoaded = true;
                }
                else if (!hasEverLoadedAProject)
                {
                    // Load next best project.
                    foreach (var folder in MainHost.Current.ProjectsFolder.GetDirectories())
                    {
                        if (new ProjectHelper().IsValidFolderPath(folder))
                        {
                            LoadProject(new ZlpFileOrDirectoryInfo(folder.FullName));
                            hasEverLoadedAProject = true;
                            isProjectLoaded = true;
                            break;
                        }
                    }
                }
            }

            // Nothing was loaded by any path above, so the tree is cleared to show the empty
            // state.
            if (!isProjectLoaded)
            {
                MainTree.Clear();
            }

            // Initialize plug ins (when loading a project the project must be loaded before initializing plug ins).
            MainHost.Current.ThreadPoolManager.QueueWorkItem("Initializing plug-in manager.", (state) =>
            {
                // Runs on a pool thread. LoadProject above returns only after CurrentProject.Load,
                // so any project chosen at startup is loaded before this item is queued.
                MainHost.Current.PlugInManager.Initialize();
            });

            // Cleanup possible left over temp files from old template engine executions.
            MainHost.Current.ThreadPoolManager.QueueWorkItem("Cleaning up temporary template files.", (state) =>
            {
                // Both cleanup items are queued at the lowest priority.
                MainHost.Current.CleanupOldTemplateTempFiles();
            }, ThreadQueueWorkItemPriority.Lowest);


            // Cleanup possible left over temporary assemblies.
            MainHost.Current.ThreadPoolManager.QueueWorkItem("Cleaning up temporary assemblies.", (state) =>
            {
                BaseInterpreter.CleanupPreviousTemporaryAssemblies();
            }, ThreadQueueWorkItemPriority.Lowest);


            // Hide splash-screen.
            SplashScreenDisplayer.HideSplashScreen();

            UpdateUI();

            // Restoring the statistics window is skipped when a project came from the command line
            // or URI handler.
            if (!openedProject)
            {
                LiveStatisticsForm.CheckRestoreShowForm();
            }

            // The configured fallback runs only when nothing was loaded. ShowWelcome opens the
            // startup center and ShowOpenProjectDialog opens the folder picker. ShowLast and any
            // other value hit default and leave the empty main window.
            if (!openedProject && !isProjectLoaded)
            {
                switch (behaviour)
                {
                    default:
                        break;
                    case StartupBehaviour.ShowWelcome:
                        MainTree.Clear();
                        doShowStartupCenter();
                        break;
                    case StartupBehaviour.ShowOpenProjectDialog:
                        MainTree.Clear();
                        highLevelLoadProject(this);
                        break;
                }
            }

            ProgramUpdateChecker.Current.CheckPerformAsyncUpdateCheck();
          
            UpdateReviewButton();

            // Shown is raised only the first time a form is displayed, so this IPC handler is
            // attached once. Each received message is handed to IpcMessageHelper with its received
            // and send values.
            MainHost.Current.IpcCommunicationController.MessageReceived += (o, args) =>
            {
                IpcMessageHelper.CheckHandleMessage(MainHost.Current, args.ReceivedValues, args.SendValues);
            };
        }

        #endregion

        #region connectProjectEvents

        /// <summary>
        /// Removing before adding keeps each handler registered once, even though this runs at
        /// startup and again after every close.
        /// </summary>
        private void connectProjectEvents()
        {
            removeProjectEvents();

            MainHost.Current.CurrentProject.CheckOpen.Add(currentProject_CheckOpen);
            MainHost.Current.CurrentProject.Loaded.Add(project_Loaded);
            MainHost.Current.CurrentProject.Closed.Add(project_Closed);
            MainHost.Current.CurrentProject.Closing.Add(project_Closing);
        }

        private void removeProjectEvents()
        {
            MainHost.Current.CurrentProject.CheckOpen.Remove(currentProject_CheckOpen);
            MainHost.Current.CurrentProject.Loaded.Remove(project_Loaded);
            MainHost.Current.CurrentProject.Closed.Remove(project_Closed);
            MainHost.Current.CurrentProject.Closing.Remove(project_Closing);
        }

        #endregion

        #region doShowStartupCenter

        /// <summary>
        /// The welcome form gets the three high-level actions as callbacks, each taking an owner
        /// window and returning whether it succeeded. The form is disposed when the modal dialog
        /// returns.
        /// </summary>
        private void doShowStartupCenter()
        {
            using (WelcomeForm form = new WelcomeForm())
            {
                form.Initialize(
                    highLevelLoadProject,
                    highLevelCreateProject,
                    highLevelLoadStandardProject);
                form.ShowDialog(this);
            }
        }

        #endregion

        #region project_Closing

        /// <summary>
        /// Close may run inside the progress worker, so UI changes go through SyncInvoke. The page
        /// selection is stored while the project closes, before closeProject clears the tree at its
        /// end. The IPC notification is sent outside the UI call.
        /// </summary>
        private void project_Closing(object sender, EventArgs e)
        {
            FormHelper.SyncInvoke(this, () =>
            {
                mainAreaControl.IsProjectLoaded = false;

                mainTreeControl.TreeView.StoreCurrentPageSelection();
            });

            MainHost.Current.IpcCommunicationController.NotifyProjectUnloaded();
        }

        #endregion

        #region project_Closed

        /// <summary>
        /// Stops keep-alive pings, empties and hides the logged-in user label, and rebuilds the
        /// user tools menu, all on the UI thread.
        /// </summary>
        private void project_Closed(object sender, EventArgs e)
        {
            FormHelper.SyncInvoke(this, () =>
            {
                keepAliveTimer.Stop();

                loggedInUserToolStripStatusLabel.Caption = string.Empty;
                loggedInUserToolStripStatusLabel.SetVisible(false);

                initializeUserToolsMenu(true);
            });
        }

        #endregion

        #region project_Loaded

        /// <summary>
        /// Resets the shutdown-cancel flag of the thread pool manager. It then shows the current
        /// user's name, which is null when there is no current user, and hides that label when user
        /// management is disabled.
        /// </summary>
        private void project_Loaded(object sender, EventArgs e)
        {
            ThreadPoolManager.WantCancelAllForShutDown = false;

            var project = MainHost.Current.CurrentProject;

            loggedInUserToolStripStatusLabel.Caption = project.Settings.CurrentUser?.NameIntelli;
            loggedInUserToolStripStatusLabel.SetVisible(!project.Settings.IsUserManagementDisabled);

            initializeUserToolsMenu(true);

            // Set up the "keep alive" contract.
            project.LockManager.IsKeepAliveActive = true;
            // The interval comes from the lock manager, and TotalMilliseconds is truncated to int.
            // For example, a 1.5-minute interval becomes 90000.
            keepAliveTimer.Interval = (int)project.LockManager.KeepAliveInterval.TotalMilliseconds;
            keepAliveTimer.Start();

            mainAreaControl.IsProjectLoaded = true;

            // Sends one keep-alive right away instead of waiting a full interval. Null sender and
            // args are fine because the tick handler does not read them.
            keepAliveTimer_Tick(null, null);

            // Handles the stored update result with its force flag. GetValueOrDefault turns a null
            // flag into false.
            handleUpdateAvailable(_postPonedUpdateAvailableResult, _postponedForceDialog.GetValueOrDefault());

            MainHost.Current.IpcCommunicationController.NotifyProjectLoaded(project);

            // The backup check runs last, after the project is set up and announced over IPC.
            handleNeedBackup();
        }

        #endregion

        #region checkAndLoad

        /// <summary>
        /// Loads only input that passes IsValidFileOrFolderPath. Anything else returns false
        /// without a message. Startup and drag-and-drop both use this.
        /// </summary>
        private bool checkAndLoad(ZlpFileOrDirectoryInfo fileOrFolderPath)
        {
            ProjectHelper projectHelper = new ProjectHelper();

            if (projectHelper.IsValidFileOrFolderPath(fileOrFolderPath))
            {
                LoadProject(fileOrFolderPath);
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region NotifyTreeSelectionChanged

        public void NotifyTreeSelectionChanged(TreeItemHolderBase tih, TreeSelectionType type)
        {
            mainAreaControl.NotifyTreeSelectionChanged(tih, type);
        }

        #endregion

        #region other methods

        #region userManagementToolStripMenuItem_Click

        /// <summary>
        /// The user manager stays locked while the dialog is open. Afterwards the application cache
        /// is cleared and command states are marked dirty, since read permissions may have changed.
        /// </summary>
        private void userManagementToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (var projectLock = MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject.UserManager))
            {
                using (var form = new UserManagementForm())
                {
                    form.ShowDialog(this);

                    MainHost.Current.CurrentProject.ApplicationCacheManager.ClearAll();

                    UpdateUI();

                    // Read permissions may have changed.
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }

        #endregion

        #region closeCurrentProjectToolStripMenuItem_Click

        private void closeCurrentProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Clears the user kept as logged in, then closes through the two-argument
            // closeProject, which also clears the remembered folder and allows no cancelling.
            MainHost.Current.CurrentProject.Settings.ClearKeptLoggedInUser();

            closeProject(new AsynchronousCancelTimeOutWrapper(AsynchronousCancelTimeOutWrapper.Normal), true);
        }

        #endregion

        #region projectSettingsToolStripMenuItem_Click

        private void projectSettingsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The whole project is locked while the settings dialog is open. Afterwards the user
            // tools menu is rebuilt and the UI refreshed.
            using (var projectLock = MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject))
            {
                using (var form = new GlobalProjectSettingsForm())
                {
                    form.ShowDialog(this);

                    initializeUserToolsMenu(true);
                    UpdateUI();
                }
            }
        }

        #endregion

        #region optionsToolStripMenuItem_Click

        private void optionsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (var form = new OptionsForm())
            {
                form.ShowDialog(this);
                UpdateUI();
            }
        }

        #endregion

        #region createNewProjectToolStripMenuItem_Click

        private void createNewProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            highLevelCreateProject(this);
        }

        /// <summary>
        /// Static and reports only whether the dialog ended with OK. It does not call LoadProject
        /// itself.
        /// </summary>
        private static bool highLevelCreateProject(IWin32Window owner)
        {
            using (CreateNewProjectForm form = new CreateNewProjectForm())
            {
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        #endregion

        #region tool strip buttons

        private void backToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            MainTree.TreeView.NavigateBackward();
        }

        private void forwardToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            MainTree.TreeView.NavigateForward();
        }

        private void onlineManualToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.ShowPdfManual();
        }

        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainTree.RefreshAll();

            UpdateReviewButton();
        }

        private void editToolStripMenuItem1_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Properties, IterateKind.Tree);
        }

        private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Cut, IterateKind.Tree);
        }

        private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Copy, IterateKind.Tree);
        }

        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Paste, IterateKind.Tree);
        }

        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Delete, IterateKind.Tree);
        }

        private void startTestToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            // Handling in tree.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.StartTestRun, IterateKind.Tree);
        }

        #endregion

        #endregion

        #region mainForm_DragDrop

        /// <summary>
        /// Only the first dropped path is used. checkAndLoad validates it again, so an invalid path
        /// is ignored without a message.
        /// </summary>
        private void mainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var data = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (data != null &&
                    data.Length != 0)
                {
                    string val = data[0];
                    checkAndLoad(new ZlpFileOrDirectoryInfo(val));
                }
            }
        }

        #endregion

        #region mainForm_DragEnter

        /// <summary>
        /// Shows the Copy effect only when the first dropped item is a valid project file or
        /// folder. Every other case, including non-file data or an empty list, gets None.
        /// </summary>
        private void mainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (data != null &&
                    data.Length != 0)
                {
                    string value = data[0];

                    ProjectHelper projectHelper = new ProjectHelper();

                    if (projectHelper.IsValidFileOrFolderPath(value))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
            }

            e.Effect = DragDropEffects.None;
        }

        #endregion

        #region keepAliveTimer_Tick

        /// <summary>
        /// Pings the lock manager only while a project is loaded. Sender and args are unused, which
        /// lets project_Loaded call this handler directly.
        /// </summary>
        private void keepAliveTimer_Tick(object sender, EventArgs e)
        {
            var project = MainHost.Current.CurrentProject;

            if ((project != null) &&
                 project.IsLoaded)
            {
                project.LockManager.ProcessKeepAlive();
            }
        }

        #endregion

        #region loggedInUserToolStripStatusLabel_Click

        /// <summary>
        /// Clicking the user label acts like the user management menu item, but only while that
        /// item is enabled.
        /// </summary>
        private void loggedInUserToolStripStatusLabel_Click(object sender, ItemClickEventArgs e)
        {
            if (userManagementToolStripMenuItem.Enabled)
            {
                userManagementToolStripMenuItem.PerformClick();
            }
        }

        #endregion

        #region continueTestToolStripButton_Click

        private void continueTestToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ContinueTestRun, IterateKind.Tree);
        }

        #endregion

        #region showStartupCenterToolStripMenuItem_Click

        private void showStartupCenterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            doShowStartupCenter();
        }

        #endregion

        #region showCachingStatisticsToolStripMenuItem_Click

        private void showCachingStatisticsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            LiveStatisticsForm.ShowTheForm();
        }

        #endregion

        #region licensingToolStripMenuItem_Click

        private void licensingToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            showLicenseDialog();
        }

        /// <summary>
        /// Shows the license dialog.
        /// </summary>
        private void showLicenseDialog()
        {
            // Command states are refreshed only when the license dialog ends with OK.
            using (var form = new LicenseForm())
            {
                if ((form.ShowDialog(this)) == DialogResult.OK)
                {
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }

        #endregion

        #region attributeStylesToolStripMenuItem_Click
        private void attributeStylesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Attribute styles stay locked for the dialog's lifetime. Then the UI and command
            // states are refreshed.
            using (var projectLock = MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject.AttributeManager))
            {
                using (AttributeStylesForm form = new AttributeStylesForm())
                {
                    form.ShowDialog(this);

                    UpdateUI();

                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }

        #endregion

        #region testvariantsToolStripMenuItem_Click

        private void testvariantsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Test variants stay locked while the dialog is open. The UI and command states are
            // refreshed before the lock is released.
            using (var projectLock = MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject.TestVariantManager))
            {
                using (var form = new TestVariantsForm())
                {
                    form.ShowDialog(this);
                    UpdateUI();
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }
        #endregion

        #endregion // Methods
    }
}
