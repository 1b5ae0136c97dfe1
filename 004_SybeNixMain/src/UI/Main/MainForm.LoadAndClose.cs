/*
 * Handles the main form's commands from the embedded web browser, its startup and shutdown, the
 * login step while a project opens, and role-based hiding of ribbon groups. Browser commands are
 * dispatched by name: most read an "id" parameter, look the object up through the current
 * project's managers, and then select it in the main tree, edit it in a dialog under a lock, or
 * export its progress to an Excel file through a background progress helper. During project
 * opening, the check-open handler runs on the UI thread. It first runs the database upgrade and
 * variant checks, then settles the current user from command-line credentials, auto login,
 * implicit Windows login, a remembered user or a login dialog, and it rejects the open by
 * throwing. Loading restores the window layout and hooks Application.Idle to switch the status bar
 * labels. Closing closes the project, saves layout and storage, and forces the application to exit
 * only when the project closed without error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Controls.ExtendedTreeList;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.AppVersion.Code;
using SybeNix.Main.Code;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Code.DevExpressTools;
using SybeNix.Main.Code.Help;
using SybeNix.Main.Code.SolutionToolProvider.LeftTree;
using SybeNix.Main.Code.Specialized;
using SybeNix.Main.Code.Templates;
using SybeNix.Main.UI.EntityHistoryItems;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Project;
using SybeNix.Main.UI.Locking.ReleaseLocks;
using SybeNix.Main.UI.Main.Filtering;
using SybeNix.Main.UI.Main.LeftTree;
using SybeNix.Main.UI.Main.LeftTree.SolutionTools;
using SybeNix.Main.UI.Options;
using SybeNix.Main.UI.Project;
using SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Main.UI.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Project;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessObjects.AutomatedTestRunners;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessObjects.Notes;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessObjects.TestReports;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Runtime.Code.LogHelper;
using SybeNix.Runtime.Code.SolutionToolProvider;
using SybeNix.Main.UI.Main.Ribbons.Helper;

namespace SybeNix.Main.UI.Main
{
    /// <summary>
    /// Represents the MainForm.
    /// </summary>
    public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Dispatches on e.CommandName. A name that matches no case does nothing beyond the UI
        /// refresh at the top. Each case that needs an object reads the same "id" key from
        /// e.CommandParameters and resolves it through the current project, so these commands
        /// assume a project is open.
        /// </summary>
        private void extendedWebBrowserControl_StaticAppCommand(object sender, SybeNix.Main.UI.Helper.ExtendedWebBrowser.AppCommandEventArgs e)
        {
            // Runs before the switch so that the Enabled states of the menu items checked by the
            // OpenProject and ShowStartupCenter cases are current when they are read.
            this.UpdateUI();
            switch (e.CommandName)
            {
                case "ShowManual":
                    Host.Current.ShowPdfManual();
                    break;
                case "OpenProject":
                    // Routes through the menu item instead of calling the open logic directly, so
                    // the command is ignored whenever the item is disabled, and the item's own
                    // click handler runs as if the user had clicked it.
                    if (this.openProjectToolStripMenuItem.Enabled)
                        this.openProjectToolStripMenuItem.PerformClick();
                    break;
                case "ShowStartupCenter":
                    if (this.showStartupCenterToolStripMenuItem.Enabled)
                        this.showStartupCenterToolStripMenuItem.PerformClick();
                    break;
                case "OpenAttachment":
                    {
                        // The parameter is converted with ConvertHelper.ToInt32. Every case that
                        // reads an id uses the same conversion and key.
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var attachment = Host.Current.CurrentProject.AttachmentManager.GetAttachmentByID(id);
                        // Opens the attachment's file with the shell handler registered for its
                        // file type, by passing the full path.
                        Host.Current.ShellExecute(attachment.FilePath.FullName);
                        break;
                    }
                case "OpenTestCaseReadOnly":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var testCase = Host.Current.CurrentProject.TestCaseManager.GetTestCaseByID(id);
                        LeftTree.TreeItemPopupMenus.TestUnitsAndCases.EditHelper.EditTestCaseSimple(testCase, true);
                        break;
                    }
                case "EditPlannedTestCaseResultItem":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestRunManager.GetPlannedTestCaseResultItemByID(id);
                        // The lock is taken before the dialog opens and is held until the using
                        // block ends. That covers the dialog's whole lifetime and the following
                        // Store or Reload, and the lock is released by disposal even if one of
                        // them throws.
                        using (Host.Current.CurrentProject.LockManager.Lock(item))
                        {
                            using (var frm = new PlannedTestCaseResultItemEditForm())
                            {
                                frm.PlannedTestCaseResultItem = item;
                                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The item is stored only when the user presses OK. On cancel,
                                    // the item is reloaded to discard the form's in-memory changes.
                                    item.Store();
                                }
                                else
                                {
                                    item.Reload();
                                }
                            }
                        }
                        break;
                    }
                // Each Select...InTree case follows the same pattern: the matching manager looks
                // the object up by id, and the object is handed to the main tree's
                // SelectOneObjectIntelligent. Only the manager and getter differ between these
                // cases.
                case "SelectPlannedTestCaseInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestRunManager.GetPlannedTestCaseByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectPlannedTestSuitInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestRunManager.GetPlannedTestUnitByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectTestPlanInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestPlanManager.GetTestPlanByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectTestContainerInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestContainerManager.GetTestContainerByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectTestRunInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestRunManager.GetTestRunByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectTestCaseInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestCaseManager.GetTestCaseByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "SelectTestUnitInTree":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var item = Host.Current.CurrentProject.TestUnitManager.GetTestUnitByID(id);
                        this.MainTree.TreeView.SelectOneObjectIntelligent(item, null);
                        break;
                    }
                case "AddPlannedTestCaseHistoryItem":
                    {
                        int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        var plannedTestCase = Host.Current.CurrentProject.TestRunManager.GetPlannedTestCaseByID(id);
                        // A new result item is created and linked to its planned test case before
                        // the dialog is shown, so the edit form receives an item that already has
                        // its parent set.
                        var item = Host.Current.CurrentProject.TestRunManager.CreateNewPlannedTestCaseResultItem();
                        item.PlannedTestCase = plannedTestCase;
                        // The lock is taken on the parent planned test case and not on the new
                        // item. The using block releases it after the dialog is closed and the
                        // item is stored or reloaded.
                        using (Host.Current.CurrentProject.LockManager.Lock(plannedTestCase))
                        {
                            using (var frm = new PlannedTestCaseResultItemEditForm())
                            {
                                frm.PlannedTestCaseResultItem = item;
                                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                {
                                    item.Store();
                                }
                                else
                                {
                                    item.Reload();
                                }
                            }
                        }
                        break;
                    }
                // Asks for a target file and runs the export for the test container with the given
                // id. The exported file is then opened with its shell handler.
                case "ExportTestContainerProgressAsExcel":
                    {
                        using (var sfd = new System.Windows.Forms.SaveFileDialog())
                        {
                            sfd.AddExtension = true;
                            sfd.DefaultExt = ".xls";
                            sfd.DereferenceLinks = true;
                            // The suggested name is the date-based string from
                            // PrintWithInternetExplorerForm.CurrentDateAsFileName with ".xls"
                            // appended. The user can still change it, and OverwritePrompt asks
                            // before an existing file is replaced.
                            sfd.FileName = SybeNix.Main.UI.Print.PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls";
                            sfd.ValidateNames = true;
                            sfd.OverwritePrompt = true;
                            var initialFolderPath = SybeNix.Main.UI.Print.PrintButton.InitialStoreFolderPath;
                            // The shared print folder is used as the starting directory only when
                            // it is set and still exists on disk. Otherwise the dialog falls back
                            // to its own default location.
                            if (!String.IsNullOrEmpty(initialFolderPath) && Directory.Exists(initialFolderPath))
                            {
                                sfd.InitialDirectory = initialFolderPath;
                            }
                            if (sfd.ShowDialog(this) == DialogResult.OK)
                            {
                                // The wait cursor covers the export and the file check that
                                // follows, and is restored when this block ends.
                                using (new WaitCursor(this))
                                {
                                    // The chosen path is copied into a local, and that local is
                                    // what the worker delegate below captures.
                                    var filePath = sfd.FileName;
                                    // The using block has an empty body, because the export is the
                                    // delegate handed to the progress helper. The File.Exists
                                    // check below runs only after the helper has been disposed.
                                    using (new SybeNix.Main.UI.Helper.Progress.BackgroundWorkerLongProgressGui(Host.Current,
                                                delegate(object workerSender, System.ComponentModel.DoWorkEventArgs workerArgs)
                                                {
                                                    // The delegate has the BackgroundWorker DoWork
                                                    // signature. The id lookup and the export both run
                                                    // inside it, and it captures e from the outer
                                                    // handler to read the parameter.
                                                    int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                                    var testContainer = Host.Current.CurrentProject.TestContainerManager.GetTestContainerByID(id);
                                                    var exporter = new SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.ProjectProgressExcelExporter(Host.Current.CurrentProject);
                                                    exporter.ExportTestContainerProgressToFile(testContainer, filePath);
                                                }))
                                    {
                                    }
                                    // The file is opened only if it exists after the export, so no
                                    // shell call is made for a file that was never written.
                                    if (File.Exists(sfd.FileName))
                                    {
                                        Host.Current.ShellExecute(sfd.FileName);
                                    }
                                }
                            }
                        }
                        break;
                    }
                // Follows the same flow as the container export, except that the id resolves a
                // test plan and ExportTestPlanProgressToFile writes the file.
                case "ExportTestPlanProgressAsExcel":
                    {
                        using (var sfd = new System.Windows.Forms.SaveFileDialog())
                        {
                            sfd.AddExtension = true;
                            sfd.DefaultExt = ".xls";
                            sfd.DereferenceLinks = true;
                            sfd.FileName = SybeNix.Main.UI.Print.PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls";
                            sfd.ValidateNames = true;
                            sfd.OverwritePrompt = true;
                            var initialFolderPath = SybeNix.Main.UI.Print.PrintButton.InitialStoreFolderPath;
                            if (!String.IsNullOrEmpty(initialFolderPath) && Directory.Exists(initialFolderPath))
                            {
                                sfd.InitialDirectory = initialFolderPath;
                            }
                            if (sfd.ShowDialog(this) == DialogResult.OK)
                            {
                                using (new WaitCursor(this))
                                {
                                    var filePath = sfd.FileName;
                                    using (var longProgressGui = new SybeNix.Main.UI.Helper.Progress.BackgroundWorkerLongProgressGui(Host.Current,
                                                delegate(object workerSender, System.ComponentModel.DoWorkEventArgs workerArgs)
                                                {
                                                    int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                                    var testPlan = Host.Current.CurrentProject.TestPlanManager.GetTestPlanByID(id);
                                                    var exporter = new SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.ProjectProgressExcelExporter(Host.Current.CurrentProject);
                                                    exporter.ExportTestPlanProgressToFile(testPlan,filePath);
                                                }
                                            ))
                                    {
                                    }
                                    if (File.Exists(sfd.FileName))
                                    {
                                        Host.Current.ShellExecute(sfd.FileName);
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the about dialog modally over the main form and disposes it when it closes.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var frm = new AboutForm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Both conditions must hold: the bug tracker module is enabled and import from the bug
        /// tracker is turned on. If either is false, the sync ribbon item is set to Never.
        /// </summary>
        private void checkAddRemoveBugTrackerUI()
        {
            bool addUI = Host.Current.BugTrackerModule.IsEnabled && Host.Current.BugTrackerModule.EnableImportFromBugTracker;
            syncFromBugTracker.Visibility = addUI ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Does nothing unless a project is loaded. The current user's role is compared with two
        /// role thresholds from the project settings, and each failed check hides its ribbon
        /// groups. This method only ever hides groups and disables items, and never makes them
        /// visible or enabled again.
        /// </summary>
        private void checkHideNonAllowedUIElementsDependingOnUsersGroup()
        {
            if (Host.Current.CurrentProject.IsLoaded)
            {
                // UserHasRoleOrGreater compares the current user with
                // FullMainWindowUIStartingFromUserLevel. If the user falls below it, both the
                // application settings group and the help and support group are affected.
                bool canSee = UserManager.UserHasRoleOrGreater(Host.Current.CurrentProject.Settings.CurrentUser, Host.Current.CurrentProject.Settings.FullMainWindowUIStartingFromUserLevel);
                if(!canSee)
                {
                    this.applicationSettingsRibbonPageGroup.Visible = false;
                    this.helpAndSupportRibbonPageGroup.Visible = false;
                    disableChildControls(applicationSettingsRibbonPageGroup);
                    disableChildControls(helpAndSupportRibbonPageGroup);
                }
                // This second check uses a separate threshold,
                // MainWindowProjectFileAccessStartingFromUserLevel, and governs only the project
                // group. A user can therefore pass one check and fail the other.
                bool canSeeProjectFiles = UserManager.UserHasRoleOrGreater(Host.Current.CurrentProject.Settings.CurrentUser, Host.Current.CurrentProject.Settings.MainWindowProjectFileAccessStartingFromUserLevel);
                if (!canSeeProjectFiles)
                {
                    this.projectRibbonPageGroup.Visible = false;
                    disableChildControls(projectRibbonPageGroup);
                }
            }
        }

        /// <summary>
        /// Disables the underlying BarItem behind every link in the group. In DevExpress a bar
        /// item's Enabled state applies to all of its links, so the item also becomes disabled
        /// wherever else it is linked.
        /// </summary>
        private static void disableChildControls(DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup)
        {
            foreach (DevExpress.XtraBars.BarItemLink itemLink in ribbonPageGroup.ItemLinks)
            {
                itemLink.Item.Enabled = false;
            }
        }

        /// <summary>
        /// Skipped in design mode, so the designer never runs persistence or project code. The
        /// saved window state is restored first, then the bar and docking layout, then the
        /// splitter. The form is centered only when the restore did not move it, so a saved
        /// position takes priority. The Idle handler is attached last, after the UI has been
        /// filled.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                var options = new RestoreInformation { RespectWindowRatio = false, SuggestZoomPercent = 95 };
                // The returned result's DidMoveForm decides, a few lines below, whether the form
                // is centered.
                var result = WinFormsPersistanceHelper.RestoreState(this, options);
                myMainFormBarAndDockingController1.Apply();
                ExtendedFormBase.RestoreState(this.mainFormSplitContainer);
                if (!result.DidMoveForm)
                {
                    this.CenterToScreen();
                }
                this.UpdateUI();
                this.InitiallyFillLists();
                updateFilterLabel();
                Application.Idle += new EventHandler(application_Idle);
            }
        }

        /// <summary>
        /// Runs each time the message loop goes idle, and keeps exactly one of the two status
        /// labels visible. Example: while the thread pool manager reports work, the background
        /// label is set to Always and the info label to Never. Once it reports idle, the two values
        /// swap.
        /// </summary>
        void application_Idle(object sender, EventArgs e)
        {
            this.backgroundStateToolStripLabel.Visibility = Host.Current.ThreadPoolManager.IsIdle ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.mainStatusStripInfoLabel.Visibility = (this.backgroundStateToolStripLabel.Visibility == DevExpress.XtraBars.BarItemVisibility.Always ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always);
        }

        /// <summary>
        /// All work runs through FormHelper.SyncInvoke on the form, so the dialogs and message
        /// boxes are owned by the main form. Cancelling the upgrade or the variant deactivation, a
        /// failed command-line login, or a cancelled login dialog all end in a thrown exception
        /// rather than a return value.
        /// </summary>
        void currentProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            FormHelper.SyncInvoke(this, delegate
            {
                var project = (SybeNix.Runtime.Code.BusinessObjects.Projects.Project)sender;
                // The upgrade and variant checks run before any login handling and are not forced.
                // If the user declines them, the exception they throw skips the login entirely.
                checkUpgradeAllProjects(project, false);
                // Set current user in Settings!
                bool isLoginNeeded = string.IsNullOrEmpty(project.Settings.CurrentUserSamName);
                // Login handling runs only when the settings hold no SAM name yet. If a user is
                // already set, the handler ends after the upgrade checks.
                if (isLoginNeeded)
                {
                    // Command-line credentials take precedence over every other login path. If a
                    // user name is given but the user is missing, inactive or fails the password
                    // check, an exception is thrown and there is no fallback to the login dialog.
                    if (!string.IsNullOrEmpty(SybeNixCommandLineInfo.Current.UserName))
                    {
                        var user = project.UserManager.GetUserBySamName(SybeNixCommandLineInfo.Current.UserName);
                        if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive && UserController.CanUserLogin(user, SybeNixCommandLineInfo.Current.Password))
                        {
                            project.Settings.CurrentUserSamName = SybeNixCommandLineInfo.Current.UserName;
                        }
                        else
                        {
                            throw new ApplicationException(SybeNix.Main.Properties.Resources.SR_MainForm_CurrentProjectCheckOpen_InvalidPasswordPassedOnTheCommandLine);
                        }
                    }
                    else
                    {
                        bool showLoginForm;
                        // Auto login applies when user management is disabled, and uses
                        // AutoLoginUserName from the settings. Any exception in the try block,
                        // including the one thrown on purpose below, is logged and turned into
                        // showing the normal login dialog.
                        if (project.Settings.IsUserManagementDisabled)
                        {
                            try
                            {
                                var user = project.UserManager.GetUserBySamName(project.Settings.AutoLoginUserName);
                                if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive)
                                {
                                    project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                                    showLoginForm = false;
                                }
                                else
                                {
                                    // The flag is cleared before the throw. After the catch it
                                    // stays false for the rest of this handler, even though the
                                    // open continues with the login dialog.
                                    project.Settings.IsUserManagementDisabled = false;
                                    throw new ApplicationException(String.Format(SybeNix.Main.Properties.Resources.SR_MainForm_CurrentProjectCheckOpen_UserWasDeletedOrDeactivated, project.Settings.AutoLoginUserName));
                                }
                            }
                            catch (Exception ex)
                            {
                                Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogError( "Auto login failed. Ignoring and continuing with normal login.", ex);
                                showLoginForm = true;
                            }
                        }
                        else
                        {
                            showLoginForm = true;
                            // Implicit Windows login: the names are tried in the order the array
                            // returns them. The first one that maps to an active user with
                            // AllowImplicitWindowsUserLogin wins, and this path sets CurrentUser
                            // directly instead of CurrentUserSamName.
                            string[] samNames = UserController.GetSamNamesForImplicitLoginCheck();
                            foreach (var samName in samNames)
                            {
                                var user = project.UserManager.GetUserBySamName(samName);
                                if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive && user.AllowImplicitWindowsUserLogin)
                                {
                                    project.Settings.CurrentUser = user;
                                    showLoginForm = false;
                                    break;
                                }
                            }
                            if (showLoginForm)
                            {
                                // Consulted only when no implicit login matched. A remembered
                                // keep-logged-in user is accepted only if that user is still
                                // active.
                                var rememberedKeepLoggedInUser = project.Settings.GetRememberedKeepLoggedInUser();
                                if (!DBObjectBase.IsNullOrEmpty(rememberedKeepLoggedInUser) && rememberedKeepLoggedInUser.IsActive)
                                {
                                    project.Settings.CurrentUser = rememberedKeepLoggedInUser;
                                    showLoginForm = false;
                                }
                            }
                        }
                        if (showLoginForm)
                        {
                            // The splash screen is hidden first so that it does not sit above the
                            // modal login dialog.
                            SplashScreenDisplayer.HideSplashScreen();
                            using (var frm = new ProjectLoginForm(project))
                            {
                                // The dialog calls back here to validate each attempt. The extra
                                // message from CanUserLogin is copied to the dialog's hint on both
                                // success and failure, and for a missing or inactive user it stays
                                // empty.
                                frm.CheckPassword += delegate(string userName, string password)
                                    {
                                        var user = project.UserManager.GetUserBySamName(userName);
                                        string additionalMessage = string.Empty;
                                        if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive &&
                                            UserController.CanUserLogin(user, password, out additionalMessage))
                                        {
                                            frm.AdditionalHint = additionalMessage;
                                            return true;
                                        }

                                        frm.AdditionalHint = additionalMessage;
                                        return false;
                                    };

                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    // After OK, the user is looked up again by the name typed into
                                    // the dialog, and the user object's own SamName is what gets
                                    // stored. The keep-logged-in choice then either remembers this
                                    // user or clears the remembered entry.
                                    var user = project.UserManager.GetUserBySamName(frm.UserName);
                                    project.Settings.CurrentUserSamName = user.SamName;
                                    if (frm.KeepLoggedIn)
                                    {
                                        project.Settings.RememberKeepLoggedInUser(user);
                                    }
                                    else
                                    {
                                        project.Settings.ClearKeepLoggedInUser(user);
                                    }
                                }
                                else
                                {
                                    // Cancelling the dialog rejects the open with a warning
                                    // MessageBoxException that carries an empty message.
                                    throw new MessageBoxException(this, string.Empty, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Runs two checks in sequence: the database upgrade through the converter, then variant
        /// deactivation. Each asks for confirmation with No as the default button, and on Yes does
        /// the work and stores the settings. Declining the upgrade throws a SilentException, while
        /// declining the deactivation throws a MessageBoxException with a warning text. The
        /// converter is disposed before the deactivator is created.
        /// </summary>
        private void checkUpgradeAllProjects(SybeNix.Runtime.Code.BusinessObjects.Projects.Project project, bool force)
        {
            using (new WaitCursor(this))
            {
                using (var conv = new ProjectUpgradeConverter(project, force))
                {
                    if (conv.NeedUpgradeDatabase)
                    {
                        var mbi = new MyMessageBoxInformation
                        {
                            Owner = this,
                            Text = SybeNix.Main.Properties.Resources.SR_MainForm_checkUpgradeAllProjects_DoYouWantToContinue,
                            Caption = project.ProjectName,
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2,
                        };
                        if (MyMessageBox.Show(mbi.SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Convert).SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                        {
                            // The upgrade runs through the progress helper in NotCancelable mode,
                            // with a message that it may take several minutes. The settings are
                            // stored only after the helper's using block has ended.
                            using (new SybeNix.Main.UI.Helper.Progress.BackgroundWorkerLongProgressGui(Host.Current,
                                        delegate(object sender, System.ComponentModel.DoWorkEventArgs e)
                                        {
                                            conv.UpgradeDatabase();
                                        },
                                        SybeNix.Main.Properties.Resources.SR_MainForm_CheckUpgradeAllProjects_UpgradingDatabaseThisMightTakeSeveralMinutes,
                                        SybeNix.Main.UI.Helper.Progress.ProgressCancellationMode.NotCancelable))
                            {
                            }
                            project.Settings.Store();
                        }
                        else
                        {
                            throw new SybeNix.RuntimeBase.Code.Sys.SilentException();
                        }
                    }
                }
                // Checked every time, including when no database upgrade was needed. Deactivation
                // is offered only when NeedDeactivate reports true.
                var deactivator = new ProjectVariantsDeactivator(project);
                if (deactivator.NeedDeactivate)
                {
                    if ((ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                        new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
                                                                 {
                                                                     Owner = this,
                                                                     Text = SybeNix.Main.Properties.Resources.MainForm_checkUpgradeAllProjects_Variants_are_not_supported_anymore_and_have_to_be_deactivated__Do_you_want_to_continue_,
                                                                     Caption = "SybeNix Management",
                                                                     Buttons = MessageBoxButtons.YesNo,
                                                                     Icon = MessageBoxIcon.Question,
                                                                     DefaultButton = MessageBoxDefaultButton.Button2,
                                                                 }
                                             .SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Deactivate)
                                             .SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel))
                                     ) == DialogResult.Yes)
                    {
                        deactivator.DeactivateVariants();
                        project.Settings.Store();
                    }
                    else
                    {
                        throw new MessageBoxException(this, SybeNix.Main.Properties.Resources.MainForm_checkUpgradeAllProjects_User_canceled_deactivation_of_variants_, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Steps in order: WMQuit is set, the splash is hidden, the freeware exit check runs, and
        /// the project is closed. Then the splitter and window state are saved and the persistence
        /// storage is flushed so the saved layout is written out. The preview temp file name comes
        /// from the window handle, for example a handle of 0x1A2B gives "preview-6699.html". The
        /// result of closeProject decides whether CloseApplicationForced is called.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WMQuit = true;
            SplashScreenDisplayer.HideSplashScreen();
            FreewareExitForm.CheckShow();
            var noErrorClosingProject = this.closeProject(false, true);
            ExtendedFormBase.SaveState(this.mainFormSplitContainer);
            WinFormsPersistanceHelper.SaveState(this);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.Storage.Flush();
            Host.Current.DeleteTemplateTempFile(String.Format("preview-{0}.html", this.Handle.ToInt64()));
            if (noErrorClosingProject)
            {
                Host.Current.CloseApplicationForced();
            }
        }

        /// <summary>
        /// Looks for a folder named "Standard" under the projects folder. For example, a projects
        /// folder "Projects" gives "Projects\Standard". If ProjectHelper accepts the folder, the
        /// project is loaded and the method returns true. Otherwise an error box owned by the given
        /// owner is shown and the method returns false, with nothing loaded.
        /// </summary>
        private bool highLevelLoadStandardProject(IWin32Window owner)
        {
            var folder = new DirectoryInfo(PathHelper.Combine(Host.Current.ProjectsFolder.FullName, "Standard"));
            if (new ProjectHelper().IsValidFolderPath(folder))
            {
                this.LoadProject(new FileOrDirectoryInfo(folder.FullName));
                return true;
            }
            else
            {
                MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
                                {
                                    Owner = owner,
                                    Caption = "SybeNix Management",
                                    Text = SybeNix.Main.Properties.Resources.SR_StandardProjectNotFound,
                                    Buttons = MessageBoxButtons.OK,
                                    Icon = MessageBoxIcon.Error,
                                });
                return false;
            }
        
        }
    }
}
