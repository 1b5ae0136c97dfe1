/*
 * Opens, closes and reloads projects in the main window, and handles the ribbon buttons that act
 * on the loaded project. Every LoadProject overload ends in the DirectoryInfo overload. That
 * overload first closes the current project through closeProject, then loads the folder, refills
 * the tree and stores the folder as the last used one. closeProject closes all other windows and
 * closes the project, showing a progress dialog when many work items are queued. It then resets
 * the UI, lets Host recreate the project object and reattaches the Loaded, Closing, Closed and
 * CheckOpen handlers to Host.Current.CurrentProject. mainForm_Shown runs startup: a command-line
 * project, then the last or first valid project, then the thread pool and the chosen start dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Logging;
using ExtendedControlsLibrary.Progress;

using Ralvenor.VoyagerLibrary.Common.IO;

using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;

using SybeNix.Main.CheckUpdate;

using SybeNix.Main.UI.Main.RightArea;
using SybeNix.Main.UI.Main.LeftTree;

using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.UI.Main.Ribbons;
using SybeNix.DynamicScripting.Code.Core;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using StartupBehaviour = SybeNix.Runtime.Code.AppHost.StartupBehaviour;

namespace SybeNix.Main.UI.Main
{
    public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
   {
      #region IsLoaded

      /// <summary>
      /// Shows the folder picker, starting at the stored last folder or, when none is stored, at
      /// the projects folder. Returns true only when the picker closes with OK; a failing load
      /// throws out of here. The IWin32Window parameter and bool result let WelcomeForm receive
      /// this method as a delegate, but the owner must really be a Form because of the cast.
      /// </summary>
      private bool highLevelLoadProject(IWin32Window owner)
      {
         string folderPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", Host.Current.ProjectsFolder.FullName) as string;
         Project.SelectProjectHelper form = new Project.SelectProjectHelper((Form)owner, folderPath);
         if (form.ShowDialog() == DialogResult.OK)
         {
            LoadProject(new FileOrDirectoryInfo(form.FolderPath));
            return true;
         }

         return false;
      }

      private void openProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         highLevelLoadProject(this);
      }

      /// <summary>
      /// Converts the file or folder through ProjectHelper.MakeLoadableFolderPath and always adds
      /// the loaded folder to the recent-files menu.
      /// </summary>
      public void LoadProject(FileOrDirectoryInfo fileOrFolderPath)
      {
         LoadProject(ProjectHelper.MakeLoadableFolderPath(fileOrFolderPath), true);
      }

      public void LoadProject(FileOrDirectoryInfo fileOrFolderPath, bool addToMru)
      {
         LoadProject(ProjectHelper.MakeLoadableFolderPath(fileOrFolderPath), addToMru);
      }

      /// <summary>
      /// Core load. Any open project is closed first, so a load replaces the project rather than
      /// adding to it. If any step throws, the stored last folder is cleared and the exception is
      /// rethrown. The next startup with LoadLastProject therefore does not retry a failing folder.
      /// The finally block refreshes command state and tree selection whether the load worked or
      /// not.
      /// </summary>
      public void LoadProject(System.IO.DirectoryInfo path, bool addToMru)
      {
         using (new WaitCursor(this))
         {
            try
            {
               // closeProject also clears the stored last folder, but it is saved again after a
               // successful load.
               closeProjectIntelligent();
               
               new ProjectHelper().AdjustConfigurationFileName(path);

               Host.Current.CurrentProject.Load(path);
               ribbon.ApplicationDocumentCaption = path.Name;
               // Drops the back/forward history so navigation cannot lead to items of the previous
               // project.
               MainTree.TreeView.ClearNavigationList();
               MainTree.InitiallyFillLists();
               updateFilterLabel();

               // The warning label is only ever made visible here, never hidden, so it stays shown
               // for the rest of the session once logging was active.
               if (Code.App.LogFileManager.IsLoggingActivated)
               {
                  warningStaticLabel.Caption = Properties.Resources.MainForm_LoadProject_Logging_is_activated_and_might_slow_down_the_application;
                  warningStaticLabel.Visibility = BarItemVisibility.Always;
               }

               // Reached only after every load step above succeeded, so only a folder that loaded
               // gets remembered.
               PersistanceHelper.SaveValue("LastProjectFolderPath", path.FullName);
               if (addToMru)
               {
                  _mruMenu.AddFile(new FileOrDirectoryInfo(path.FullName, FileOrDirectoryInfo.PreferedType.Folder));
               }
               UpdateButtonShownTestCases();
            }
            catch (Exception)
            {
               PersistanceHelper.SaveValue("LastProjectFolderPath", null);
               throw;
            }
            finally
            {
               UICommandRoutingEngine.Current.NotifyStateDirty();
               MainTree.NotifySelectionChanged();
            }
         }
      }

      /// <summary>
      /// After closing, DoEvents lets pending window messages, such as those from the closed forms,
      /// run before the caller continues loading.
      /// </summary>
      private void closeProjectIntelligent()
      {
         closeProject();
         Application.DoEvents();
      }

      private void closeProject()
      {
         closeProject(true, false);
      }

      /// <summary>
      /// Returns true when the user cancelled waiting for the close. canCancel only affects the
      /// progress dialog path. clearLastProjectFolderPath decides whether the next LoadLastProject
      /// startup still finds this folder. IsClosingProject is true while this runs.
      /// </summary>
      private bool closeProject(bool clearLastProjectFolderPath, bool canCancel)
      {
         IsClosingProject = true;

         // Takes a snapshot with ToArray, because closing a form removes it from
         // Application.OpenForms while the loop runs.
         var list = Application.OpenForms.Cast<Form>().ToArray();
         foreach (var form in list.Where(form => form != this))
         {
            form.Close();
         }

         if (clearLastProjectFolderPath)
         {
            PersistanceHelper.SaveValue("LastProjectFolderPath", null);
         }

         if (Host.Current.CurrentProject.IsLoaded)
         {
            removeTreeFilter(false, false);
         }

         int queueCount = Host.Current.ThreadPoolManager.QueuedWorkItemSize;
         var cancelled = new SyncBoolean(false);

         // Example: with 21 queued work items and a loaded project, Close runs on a background
         // worker behind a progress dialog that can honour cancellation. With 20 or fewer items,
         // or no loaded project, Close runs inline on the UI thread with no cancellation flag and
         // true as second argument.
         if (queueCount > 20 && Host.Current.CurrentProject.IsLoaded)
         {
            ManualResetEvent finished = new ManualResetEvent(false);
            var args = new BackgroundWorkerLongProgressGuiParameters
                            {
                               Host = Host.Current,
                               Worker = delegate(object sender, DoWorkEventArgs e)
                                           {
                                              try
                                              {
                                                 // cancelled is a SyncBoolean because the Cancel
                                                 // button sets it on the UI thread while this worker
                                                 // reads it through Close.
                                                 Host.Current.CurrentProject.Close(cancelled, false);
                                              }
                                              finally
                                              {
                                                 finished.Set();
                                              }
                                           },
                               CancelButtonClicked =
                                  () => { cancelled.SetValue(true); },
                               Text =
                                  Properties.Resources.
                                  SR_MainForm_closeProject_PleaseWaitWhileClosingProject,
                               CancellationMode =
                                  canCancel ? ProgressCancellationMode.Cancelable : ProgressCancellationMode.None,
                               OwnerForm = this
                            };


            // The block has no body; only creating and disposing the progress object with args
            // matters here.
            using (new BackgroundWorkerLongProgressGui(args))
            {
            }
         }
         else
         {
            Host.Current.CurrentProject.Close(null, true);
         }

         if (cancelled.GetValue())
         {
            LogCentral.Current.LogInfo("User has canceled waiting for project to be closed.");
         }

         // These UI resets run whether or not the close was cancelled.
         MainTree.Clear();
         clearFilterDropDownMenu();
         clearRightArea();
         ribbon.ApplicationDocumentCaption = string.Empty;
         UICommandRoutingEngine.Current.NotifyStateDirty();
         UpdateUI();
         
         // The project object is recreated, so handlers subscribed to the old instance no longer
         // fire. connectProjectEvents below subscribes them again on Host.Current.CurrentProject.
         Host.Current.RecreateProject();

         GC.Collect();

         connectProjectEvents();

         IsClosingProject = false;

         return cancelled.GetValue();
      }

      /// <summary>
      /// True from the start to the end of closeProject, for code that must behave differently
      /// while a project is being torn down.
      /// </summary>
      public bool IsClosingProject
      {
         get;
         set;
      }
      
      private void clearRightArea()
      {
         mainAreaControl.Clear();
      }

      /// <summary>
      /// Startup order: first-start work, the command-line project, event hookup, LoadLastProject
      /// fallback, thread pool start, then a start dialog only if still nothing is loaded.
      /// </summary>
      private void mainForm_Shown(object sender, EventArgs e)
      {
         var firstStartPerformer = new Code.App.FirstStartPerformer();
         firstStartPerformer.Perform(false);
         
         // A valid command-line path wins over the LoadLastProject option, which is only checked
         // when this load did not happen.
         bool wasProjectLoaded = checkAndLoad(Runtime.Code.App.SybeNixCommandLineInfo.Current.ProjectFileOrFolderPath);

         
         // LoadProject already connected the events through closeProject. connectProjectEvents
         // unsubscribes first, so calling it again here does not double-subscribe.
         connectProjectEvents();

         bool isProjectLoaded = wasProjectLoaded;

         var startupBehaviour = Host.Current.Options.StartupBehaviour;

         if (!wasProjectLoaded && startupBehaviour == StartupBehaviour.LoadLastProject)
         {
            string folderPath =
               PersistanceHelper.RestoreValue("LastProjectFolderPath") as string;
            if (new ProjectHelper().IsValidFolderPath(folderPath))
            {
               LoadProject(new FileOrDirectoryInfo(folderPath));
               isProjectLoaded = true;
            }
            else if (!hasEverLoadedAProject)
            {
               foreach (System.IO.DirectoryInfo folder in Host.Current.ProjectsFolder.GetDirectories())
               {
                  if (new ProjectHelper().IsValidFolderPath(folder))
                  {
                     LoadProject(new FileOrDirectoryInfo(folder.FullName));
                     hasEverLoadedAProject = true;
                     isProjectLoaded = true;
                  }
               }
            }
         }

         if (!isProjectLoaded)
         {
            MainTree.Clear();
         }

         // The pool is started only after any startup load, so the queued plug-in and cleanup jobs
         // run after the project is loaded or skipped.
         Host.Current.ThreadPoolManager.Start();
         Host.Current.ThreadPoolManager.QueueWorkItem("Initializing plug-in manager.", delegate(ThreadQueueWorkItemCallbackParameters state) { Host.Current.PlugInManager.Initialize(); });
         Host.Current.ThreadPoolManager.QueueWorkItem("Cleaning up temporary template files.", delegate(ThreadQueueWorkItemCallbackParameters state) { Host.Current.CleanupOldTemplateTempFiles(); }, ThreadQueueWorkItemPriority.AboveNormal);
         Host.Current.ThreadPoolManager.QueueWorkItem("Cleaning up temporary assemblies.", delegate(ThreadQueueWorkItemCallbackParameters state) { BaseInterpreter.CleanupPreviousTemporaryAssemblies(); }, ThreadQueueWorkItemPriority.AboveNormal);
         
         SplashScreenDisplayer.HideSplashScreen();
         UpdateUI();

         // Restoring the live statistics window is skipped when a project came from the command
         // line.
         if (!wasProjectLoaded)
         {
            LiveStatisticsForm.CheckRestoreShowForm();
         }

         // The start page or open dialog only appears when neither the command line nor the
         // LoadLastProject fallback loaded anything. Other StartupBehaviour values leave the
         // window empty.
         if (!wasProjectLoaded && !isProjectLoaded)
         {
            switch (startupBehaviour)
            {
               case StartupBehaviour.ShowStartPage:
                  MainTree.Clear();
                  doShowStartupCenter();
                  break;
               case StartupBehaviour.ShowOpenProjectDialog:
                  MainTree.Clear();
                  highLevelLoadProject(this);
                  break;
               default:
                  break;
            }
         }

         Code.App.ProgramUpdateChecker.Current.CheckPerformAsyncUpdateCheck();
         UpdateButtonShownTestCases();
      }

      /// <summary>
      /// Shows the review button only for a loaded project with test case review enabled and a
      /// current user. Example: a count of 0 hides the button and leaves its caption as it was. A
      /// count of 1 uses the singular caption. A count of 5 formats SR_ReviewTitle with 5. In every
      /// other case the button is hidden.
      /// </summary>
      public void UpdateButtonShownTestCases()
      {
         var project = Host.Current.CurrentProject;
         if (project != null && project.IsLoaded && project.Settings.EnableTestCaseReview)
         {
            User user = Host.Current.CurrentProject.Settings.CurrentUser;
            if (user != null)
            {
               int countTestCasesToReview =
                  Host.Current.CurrentProject.TestCaseManager.GetTestCaseToReviewForUserCount(user, TestCaseReviewItemEditState.ReviewNeeded);

               buttonShowTestCasesToReviewList.SetVisible(countTestCasesToReview > 0);

               if (countTestCasesToReview == 1)
               {
                  buttonShowTestCasesToReviewList.Caption = Properties.Resources.SR_ReviewOneTitle;
               }
               else if (countTestCasesToReview > 1)
               {
                  buttonShowTestCasesToReviewList.Caption = String.Format(Properties.Resources.SR_ReviewTitle, countTestCasesToReview);
               }
               return;
            }

            buttonShowTestCasesToReviewList.Visibility = BarItemVisibility.Never;
            return;
         }

         buttonShowTestCasesToReviewList.Visibility = BarItemVisibility.Never;
      }

      /// <summary>
      /// Unsubscribes before subscribing, so repeated calls keep exactly one subscription of each
      /// handler on the current project.
      /// </summary>
      private void connectProjectEvents()
      {
         removeProjectEvents();
         Host.Current.CurrentProject.CheckOpen += currentProject_CheckOpen;
         Host.Current.CurrentProject.Loaded += project_Loaded;
         Host.Current.CurrentProject.Closed += project_Closed;
         Host.Current.CurrentProject.Closing += project_Closing;
      }

      private void removeProjectEvents()
      {
         Host.Current.CurrentProject.CheckOpen -= currentProject_CheckOpen;
         Host.Current.CurrentProject.Loaded -= project_Loaded;
         Host.Current.CurrentProject.Closed -= project_Closed;
         Host.Current.CurrentProject.Closing -= project_Closing;
      }

      /// <summary>
      /// The welcome dialog receives the open, create and standard-project actions as delegates and
      /// runs them itself; this method only shows it modally.
      /// </summary>
      private void doShowStartupCenter()
      {
         using (Startup.WelcomeForm form = new Startup.WelcomeForm())
         {
            form.Initialize(highLevelLoadProject, highLevelCreateProject,
                            highLevelLoadStandardProject);
            form.ShowDialog(this);
         }
      }

      /// <summary>
      /// Marshalled through SyncInvoke because Closing can be raised from the background worker
      /// that closeProject uses for large queues.
      /// </summary>
      private void project_Closing(object sender, EventArgs e)
      {
         this.SyncInvoke(
               delegate
                 {
                    mainAreaControl.IsProjectLoaded = false;
                    mainTreeControl.TreeView.StoreCurrentPageSelection();
                 });
      }

      /// <summary>
      /// Stops the keep-alive timer and clears the user label on the UI thread, undoing what
      /// project_Loaded set up.
      /// </summary>
      private void project_Closed(object sender, EventArgs e)
      {
         this.SyncInvoke(
                delegate
                {
                   keepAliveTimer.Stop();
                   loggedInUserToolStripStatusLabel.Caption = string.Empty;

                   loggedInUserToolStripStatusLabel.SetVisible(false);

                   initializeUserToolsMenu(true);
                });
      }

      /// <summary>
      /// Runs without SyncInvoke, so it expects to be raised on the UI thread. It resets the
      /// shutdown cancel flag, shows the user label unless user management is disabled, and
      /// rebuilds menus and bug-tracker UI. It then starts lock keep-alive, runs one tick at once
      /// so locks and the review button do not wait a full interval, and handles any postponed
      /// update result.
      /// </summary>
      private void project_Loaded(object sender, EventArgs e)
      {
         ThreadPoolManager.WantCancelAllForShutDown = false;

         loggedInUserToolStripStatusLabel.Caption = Host.Current.CurrentProject.Settings.CurrentUser.NameIntelli;
         
         loggedInUserToolStripStatusLabel.SetVisible(
            !Host.Current.CurrentProject.Settings.IsUserManagementDisabled);

         initializeUserToolsMenu(true);
         checkAddRemoveBugTrackerUI();
         checkHideNonAllowedUIElementsDependingOnUsersGroup();

         Host.Current.CurrentProject.LockManager.IsKeepAliveActive = true;
         // Interval comes from the lock manager; for example, a 30-second KeepAliveInterval gives
         // 30000 ms.
         keepAliveTimer.Interval = (int)Host.Current.CurrentProject.LockManager.KeepAliveInterval.TotalMilliseconds;
         keepAliveTimer.Start();

         mainAreaControl.IsProjectLoaded = true;

         keepAliveTimer_Tick(null, null);
         handleUpdateAvailable(_postPonedUpdateAvailableResult);
      }

      /// <summary>
      /// Loads only when ProjectHelper accepts the path and returns whether it did; an invalid path
      /// is ignored silently.
      /// </summary>
      private bool checkAndLoad(FileOrDirectoryInfo fileOrFolderPath)
      {
         if (new ProjectHelper().IsValidFileOrFolderPath(fileOrFolderPath))
         {
            LoadProject(fileOrFolderPath);
            return true;
         }

         return false;
      }

      public void NotifyTreeSelectionChanged(TreeItemHolderBase tih, TreeSelectionType type)
      {
         mainAreaControl.NotifyTreeSelectionChanged(tih, type);
      }

      #endregion

      #region Ribbon Events

      /// <summary>
      /// The user manager stays locked while the dialog is open and while the application cache is
      /// cleared and the UI and command state are refreshed afterwards.
      /// </summary>
      private void userManagementToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         using (Host.Current.CurrentProject.LockManager.Lock(Host.Current.CurrentProject.UserManager))
         using (UserManagement.UserManagementForm form = new UserManagement.UserManagementForm())
         {
            form.ShowDialog(this);
            Host.Current.CurrentProject.ApplicationCacheManager.ClearAll();
            UpdateUI();
            UICommandRoutingEngine.Current.NotifyStateDirty();
         }
      }

      /// <summary>
      /// Drops the stay-logged-in setting for the current user, then closes with the default
      /// overload. That overload also clears the stored last folder, so the next LoadLastProject
      /// startup will not reopen this project.
      /// </summary>
      private void closeCurrentProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         Host.Current.CurrentProject.Settings.ClearKeepLoggedInUser(
               Host.Current.CurrentProject.Settings.CurrentUser);
         
         closeProject();
      }

      /// <summary>
      /// The project object stays locked while its settings dialog is open and while menus and UI
      /// are refreshed after it closes.
      /// </summary>
      private void projectSettingsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         using (Host.Current.CurrentProject.LockManager.Lock(Host.Current.CurrentProject))
         using (var form = new Project.GlobalProjectSettingsForm())
         {
            form.ShowDialog(this);
            initializeUserToolsMenu(true);
            UpdateUI();
         }
      }

      private void optionsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         using (OptionsForm form = new OptionsForm())
         {
            form.ShowDialog(this);

            UpdateUI();
         }
      }

      private void createNewProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         highLevelCreateProject(this);
      }

      /// <summary>
      /// Static and returning bool so it fits the WelcomeForm delegate; it only reports whether the
      /// create dialog closed with OK.
      /// </summary>
      private static bool highLevelCreateProject(IWin32Window owner)
      {
         using (Project.CreateNewProjectForm form = new Project.CreateNewProjectForm())
         {
            return (form.ShowDialog(owner) == DialogResult.OK);
         }
      }

      private void backToolStripButton_Click(object sender, ItemClickEventArgs e)
      {
         MainTree.TreeView.NavigateBackward();
      }

      private void forwardToolStripButton_Click(object sender, ItemClickEventArgs e)
      {
         MainTree.TreeView.NavigateForward();
      }

      /// <summary>
      /// Runs a normal synchronization from the last important-notes check time behind a cancelable
      /// progress dialog. If a result comes back with no imported items, a message shows the count.
      /// Otherwise the last-result view is opened by clicking its button through PerformClick.
      /// </summary>
      private void syncFromBugTracker_ItemClick(object sender, ItemClickEventArgs e)
      {
         bool cancelled = false;
         BugTrackerModificationResult result = null;

         BackgroundWorkerLongProgressGuiParameters args = new BackgroundWorkerLongProgressGuiParameters
               {
                  Host = Host.Current,
                  Worker = delegate
                              {
                                 cancelled = false;
                                 result = new ImportantNotesCheckBackgroundJob(Host.Current.CurrentProject)
                                    .DoWorkNormalSynchronization(
                                       delegate { return false; },
                                       Host.Current.CurrentProject.Settings.LastImportantNotesCheckTime);
                              },
                  Text = Properties.Resources.MainForm_syncFromBugTracker_ItemClick_Synchronizing_new_items_from_bug_tracker___,
                  CancellationMode = ProgressCancellationMode.Cancelable,
                  OwnerForm = this,
                  ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay
               };

         using (new BackgroundWorkerLongProgressGui(args))
         {
         }

         if (!cancelled && result != null)
         {
            if (result.ImportedNoteCount <= 0)
            {
               ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
               {
                  Owner = this,
                  Text = String.Format(Properties.Resources.MainForm_syncFromBugTracker_ItemClick__0__new_items_were_imported_from_the_bug_tracker_, result.ImportedNoteCount),
                  Caption = "Nimbus Test Management",
                  Buttons = MessageBoxButtons.OK,
                  Icon = MessageBoxIcon.Information
               });

               UpdateUI();
            }
            else
            {
               // PerformClick routes to openLastBugTrackerSyncResultButton_ItemClick, which reads
               // the stored last check result rather than the local result.
               openLastBugTrackerSyncResultButton.PerformClick();
            }
         }
      }

      /// <summary>
      /// Loads the stored last check result. With none it shows a notice; otherwise it shows the
      /// result dialog and, on OK with a chosen object, selects that object in the tree.
      /// </summary>
      private void openLastBugTrackerSyncResultButton_ItemClick(object sender, ItemClickEventArgs e)
      {
         var bugTrackerImportController = new BugTrackerImportController(Host.Current.CurrentProject);
         var lastBugTrackerModificationResult = bugTrackerImportController.GetLastCheckResult();

         if (lastBugTrackerModificationResult == null)
         {
            ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
            {
               Owner = this,
               Text = Properties.Resources.MainForm_openLastBugTrackerSyncResultButton_ItemClick_No_last_sync_result_is_present_,
               Caption = "Nimbus Test Management",
               Buttons = MessageBoxButtons.OK,
               Icon = MessageBoxIcon.Information
            });

            UpdateUI();
         }
         else
         {
            using (var frm = new BugTracker.LastBugTrackerSyncResultForm())
            {
               frm.Initialize(lastBugTrackerModificationResult);
               if ((frm.ShowDialog(this) == DialogResult.OK) && (frm.ObjectToGoTo != null))
               {
                  MainTree.TreeView.SelectOneObjectIntelligent(frm.ObjectToGoTo, null);
               }
               UpdateUI();
            }
         }
      }

      private void onlineManualToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         Host.Current.ShowPdfManual();
      }

      private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         MainTree.RefreshAll();
         UpdateButtonShownTestCases();
      }

      private void editToolStripMenuItem1_Click(object sender, ItemClickEventArgs e)
      {
         // These edit and test-run buttons do not act themselves; each hands an AppCommandTypes
         // value to UICommandRoutingEngine to execute.
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Properties);
      }

      private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Cut);
      }

      private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Copy);
      }

      private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Paste);
      }

      private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Delete);
      }

      private void startTestToolStripButton_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.StartTestRun);
      }

      /// <summary>
      /// Only the first dropped path is used; checkAndLoad ignores it unless it is a valid project
      /// path.
      /// </summary>
      private void mainForm_DragDrop(object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (filePaths != null && filePaths.Length > 0)
            {
               string filePath = filePaths[0];
               checkAndLoad(new FileOrDirectoryInfo(filePath));
            }
         }
      }

      /// <summary>
      /// Runs the same validity check as the drop handler so the cursor shows Copy only for a path
      /// that checkAndLoad would load.
      /// </summary>
      private void mainForm_DragEnter(object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (filePaths != null && filePaths.Length > 0)
            {
               string filePath = filePaths[0];
               if (new ProjectHelper().IsValidFileOrFolderPath(filePath))
               {
                  e.Effect = DragDropEffects.Copy;
                  return;
               }
            }
            e.Effect = DragDropEffects.None;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }

      /// <summary>
      /// Fires at the interval set in project_Loaded and once directly from there with null
      /// arguments. The IsLoaded guard makes a tick after closing do nothing.
      /// </summary>
      private void keepAliveTimer_Tick(object sender, EventArgs e)
      {
         if (Host.Current.CurrentProject != null && Host.Current.CurrentProject.IsLoaded)
         {
            Host.Current.CurrentProject.LockManager.ProcessKeepAlive();
            UpdateButtonShownTestCases();
         }
      }

      /// <summary>
      /// Opens user management from the status label only when its menu item is enabled, so the
      /// label honours the same permissions.
      /// </summary>
      private void loggedInUserToolStripStatusLabel_Click(object sender, ItemClickEventArgs e)
      {
         if (userManagementToolStripMenuItem.Enabled)
         {
            userManagementToolStripMenuItem.PerformClick();
         }
      }

      private void continueTestToolStripButton_Click(object sender, ItemClickEventArgs e)
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ContinueTestRun);
      }

      #endregion
   }
}
