/*
 * Handles named commands raised by the embedded web browser, and drives the main window's load,
 * project-open login check and closing. A browser command carries string parameters, mostly an
 * "id" that is converted to an integer and resolved through one of the current project's managers.
 * The work is then queued onto the UI thread with AsyncInvoke, so the browser event returns before
 * any dialog opens or the tree selection changes. The export commands ask for a target file, run
 * the Excel export in a progress window on a worker thread, and open the file if it exists
 * afterwards. When a project opens, the database upgrade check runs first, then login sources are
 * tried in a fixed order until one sets the current user; a declined upgrade or a cancelled login
 * ends in an exception.
 */
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System;
using System.IO;
using System.Linq;
using ZetaLongPaths;
using System.Linq.Expressions;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.AppVersion;
using SybeNix.Main.App;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Main.Print;
using SybeNix.Main.Project;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Main;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Upgrading;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.RuntimeBase.Code.Sys;

namespace SybeNix.Main.Main
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// A user name for a single login without the dialog: currentProject_CheckOpen reads it
        /// only when no stronger source has set a user. It sets it to null right after use, so only
        /// the next project open benefits. Callers can only set it, because the getter is private.
        /// </summary>
        internal string OneTimeLoginUserSamName { private get; set; }
        /// <summary>
        /// Set to true by checkUpgradeAllProjects once a database conversion has finished and the
        /// settings are stored. Only this class can read it, because the getter is private.
        /// </summary>
        internal bool OneIgnoreBackup { private get; set; }

        #region private forms

         /// <summary>
         /// UpdateUI runs before dispatch, and the current project is captured once here. The
         /// queued lambdas therefore work on the project that was current when the command arrived,
         /// not when they run. A command name with no matching case is only logged as a warning.
         /// </summary>
         private void extendedWebBrowserControl_StaticAppCommand(object sender, AppCommandEventArgs e)
        {
            UpdateUI();
            Project project = AppHost.MainHost.Current.CurrentProject;
            switch (e.CommandName)
            {
                // Runs directly in the handler rather than through AsyncInvoke.
                case "ShowManual":
                    AppHost.MainHost.Current.ShowPdfManual();
                    break;
                case "OpenProject":
                    this.AsyncInvoke(() =>
                    {
                        // Goes through the menu item, so the browser link is ignored whenever the
                        // menu command itself is disabled.
                        if (openProjectToolStripMenuItem.Enabled) openProjectToolStripMenuItem.PerformClick();
                    });
                    break;
                case "ShowStartupCenter":
                    this.AsyncInvoke(() =>
                    {
                        // Same pattern as OpenProject: the click is only performed while the menu
                        // item is enabled.
                        if (showStartupCenterToolStripMenuItem.Enabled) showStartupCenterToolStripMenuItem.PerformClick();
                    });
                    break;
                case "OpenAttachment":
                    this.AsyncInvoke(() =>
                    {
                        // Resolves the attachment by its integer id and hands the file's full path
                        // to the shell, which opens it with the associated program.
                        int attachmentId = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                        Attachment attachment = project.AttachmentManager.GetAttachmentByID(attachmentId);
                        AppHost.MainHost.Current.ShellExecute(attachment.FilePath.FullName);
                    });
                    break;
                case "OpenTestCaseReadOnly":
                    this.AsyncInvoke(() =>
                                         {
                                             // The id here is a test case id, looked up through
                                             // TestCaseManager, even though the variable is called
                                             // planId.
                                             int planId = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                             TestCase tc = project.TestCaseManager.GetTestCaseByID(planId);
                                             EditHelper.EditTestCaseSimple(tc, true);
                                         });
                    break;
                case "JumpToTestCaseInTestRunWizard":
                    this.AsyncInvoke(() =>
                                         {
                                             int planId = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                             // First() throws InvalidOperationException if no
                                             // PerformTestsWizardForm is open. This command
                                             // assumes it was raised from inside a running wizard.
                                             PerformTestsWizardForm f = Application.OpenForms.OfType<PerformTestsWizardForm>().First();
                                             bool success = f.JumpToTestCaseId(planId);
                                             // A false result shows a warning owned by the wizard
                                             // window. Its caption carries only the major version,
                                             // so version 5.2 gives "SybeNix Management 5".
                                             if (!success) MyMessageBox.Show(new MyMessageBoxInformation
                                                                                 {
                                                                                     Owner = f,
                                                                                     Caption =
                                                                                         string.Format(
                                                                                             "SybeNix Management {0}",
                                                                                             AppVersionInfo.Version.Major),
                                                                                     Text = Resources.SR_TestCaseNotInTestRun,
                                                                                     Buttons = MessageBoxButtons.OK,
                                                                                     Icon = MessageBoxIcon.Warning
                                                                                 });
                                         });
                    break;
                case "EditPlannedTestCaseResultItem":
                    this.AsyncInvoke(() => executeEditPlannedTestCaseResultItemCommand(e, project));
                    break;
                // Each Select* command resolves the id with the manager for its own type and
                // selects that object in the main tree. The tree-selection bodies live in the
                // execute* methods below.
                case "SelectPlannedTestCaseInTree": this.AsyncInvoke(() => executeSelectPlannedTestCaseInTree(e, project)); break;
                case "SelectPlannedTestSuitInTree": this.AsyncInvoke(() => executeSelectPlannedTestUnitInTree(e, project)); break;
                case "SelectTestPlanInTree": this.AsyncInvoke(() => executeSelectTestPlanInTree(e, project)); break;
                case "SelectTestContainerInTree": this.AsyncInvoke(() => executeSelectTestContainerInTree(e, project)); break;
                case "SelectTestRunInTree": this.AsyncInvoke(() => executeSelectTestRunInTree(e, project)); break;
                case "SelectTestCaseInTree": this.AsyncInvoke(() => executeSelectTestCaseInTree(e, project)); break;
                case "SelectTestUnitInTree": this.AsyncInvoke(() => executeSelectTestUnitInTree(e, project)); break;
                case "SelectObjectInTree": this.AsyncInvoke(() => executeSelectObjectInTree(e, project)); break;

                case "AddPlannedTestCaseHistoryItem":
                    this.AsyncInvoke(() =>
                                         {
                                             // Creates a new result item and ties it to the
                                             // planned test case twice: through the
                                             // PlannedTestCase property and as a chain link. Both
                                             // happen before the dialog opens, so the editor
                                             // already sees the relation.
                                             int planId = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                             PlannedTestCase plannedTestCase = project.TestRunManager.GetPlannedTestCaseByID(planId);
                                             PlannedTestCaseResultItem result = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                                             result.PlannedTestCase = plannedTestCase;
                                             ChainingManager chainMan = new ChainingManager(project);
                                             chainMan.LinkChainElementToOtherChainElement(result, plannedTestCase);
                                             // The planned test case, not the new result, is
                                             // locked for the whole time the dialog is open. The
                                             // lock is released when the using block ends, after
                                             // Store or Reload.
                                             using (project.LockManager.Lock(plannedTestCase))
                                             {
                                                 using (PlannedTestCaseResultItemEditForm f = new PlannedTestCaseResultItemEditForm())
                                                 {
                                                     f.PlannedTestCaseResultItem = result;
                                                     if (f.ShowDialog(this) == DialogResult.OK)
                                                     {
                                                         // OK persists the new item. Any other dialog result
                                                         // calls Reload to drop the edits made in the dialog.
                                                         result.Store();
                                                     }
                                                     else
                                                     {
                                                         result.Reload();
                                                     }
                                                 }
                                             }
                                         });
                    break;

                case "ExportTestContainerProgressAsExcel":
                    this.AsyncInvoke(() => executeExportTestContainerProgressAsExcelCommand(e, project));
                    break;
                case "ExportTestPlanProgressAsExcel":
                    this.AsyncInvoke(() => executeExportTestPlanProgressAsExcelCommand(e, project));
                    break;

                default:
                    // Unknown commands are neither thrown nor shown to the user, only written to
                    // the log.
                    LogCentral.Current.Warn("Unknown application command from browser: '{0}'.", e.CommandName);
                    break;
            }
        }

        /// <summary>
        /// The generic variant: the "type" parameter tells LoadDynamicDBObject which kind of object
        /// the id belongs to. This lets the browser select objects that have no dedicated command.
        /// </summary>
        private void executeSelectObjectInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            string type = e.CommandParameters["type"];
            DBObjectBase obj = project.LoadDynamicDBObject(id, type);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        /// <summary>
        /// Same pattern as the other Select helpers: integer id, then a type-specific manager
        /// lookup, then a tree selection with null as the second argument.
        /// </summary>
        private void executeSelectTestUnitInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            TestUnit obj = project.TestUnitManager.GetTestUnitByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        private void executeSelectTestCaseInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            TestCase obj = project.TestCaseManager.GetTestCaseByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        private void executeSelectTestRunInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            TestRun obj = project.TestRunManager.GetTestRunByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        private void executeSelectTestContainerInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            TestContainer obj = project.TestContainerManager.GetTestContainerByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        private void executeSelectTestPlanInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            TestPlan obj = project.TestPlanManager.GetTestPlanByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        /// <summary>
        /// Planned test units are resolved through TestRunManager, not a separate manager.
        /// </summary>
        private void executeSelectPlannedTestUnitInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            PlannedTestUnit obj = project.TestRunManager.GetPlannedTestUnitByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        /// <summary>
        /// Planned test cases are also resolved through TestRunManager, the same manager the
        /// history-item command uses.
        /// </summary>
        private void executeSelectPlannedTestCaseInTree(AppCommandEventArgs e, Project project)
        {
            int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            PlannedTestCase obj = project.TestRunManager.GetPlannedTestCaseByID(id);
            MainTree.TreeView.SelectOneObjectIntelligent(obj, null);
        }

        /// <summary>
        /// Edits an existing result item. Unlike the add command, it locks the result item itself
        /// rather than its planned test case.
        /// </summary>
        private void executeEditPlannedTestCaseResultItemCommand(AppCommandEventArgs e, Project project)
        {
            int planId = ConvertHelper.ToInt32(e.CommandParameters["id"]);
            PlannedTestCaseResultItem result = project.TestRunManager.GetPlannedTestCaseResultItemByID(planId);
            using (project.LockManager.Lock(result))
            {
                using (PlannedTestCaseResultItemEditForm f = new PlannedTestCaseResultItemEditForm())
                {
                    f.PlannedTestCaseResultItem = result;
                    // Only OK stores the item. Unlike the add command, a cancel does not call
                    // Reload here.
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        result.Store();
                    }
                }
            }
        }

        /// <summary>
        /// Exports the progress of one test container to an .xls file. It mirrors
        /// executeExportTestPlanProgressAsExcelCommand, and only the object type and exporter
        /// method differ.
        /// </summary>
        private void executeExportTestContainerProgressAsExcelCommand(AppCommandEventArgs e, Project project)
        {
            // The suggested file name is the current date as given by
            // PrintWithInternetExplorerForm plus ".xls". OverwritePrompt makes the dialog ask
            // before an existing file is replaced.
            SaveFileDialog dialog = new SaveFileDialog
                                        {
                                            AddExtension = true,
                                            DefaultExt = ".xls",
                                            DereferenceLinks = true,
                                            FileName = PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls",
                                            ValidateNames = true,
                                            OverwritePrompt = true
                                        };
            // The finally block disposes the dialog whether the user cancels, the export throws,
            // or everything succeeds.
            try
            {
                string folder = PrintWithInternetExplorerForm.InitialStoreFolderPath;
                // The stored start folder is used only if it is set and still exists. Otherwise
                // the dialog keeps its default directory.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    dialog.InitialDirectory = folder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (new WaitCursor(this))
                    {
                        // The chosen path is copied into a local before the worker is built, so
                        // the worker lambda captures a plain string.
                        string filePath = dialog.FileName;
                        BackgroundWorkerLongProgressGuiParameters parms =
                            new BackgroundWorkerLongProgressGuiParameters
                                {
                                    Worker =
                                        (s, ev) =>
                                            {
                                                // this is executed in other thread
                                                int testContainerId =
                                                    ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                                TestContainer tc =
                                                    project.TestContainerManager.GetTestContainerByID(
                                                        testContainerId);
                                                ProjectProgressExcelExporter exporter =
                                                    new ProjectProgressExcelExporter(project);
                                                exporter.ExportTestContainerProgressToFile(tc, filePath);
                                            }
                                };
                        // The empty using block creates and disposes the progress window. The next
                        // line's existence check depends on the export having finished by the time
                        // the block is left.
                        using (new BackgroundWorkerLongProgressGui(parms)) {}
                        // The file is opened with its associated program only if the export
                        // actually created it. A cancelled or failed export leaves nothing to
                        // open.
                        if (File.Exists(dialog.FileName))
                        {
                            AppHost.MainHost.Current.ShellExecute(dialog.FileName);
                        }
                    }
                }
            }
            finally
            {
                if (dialog != null) dialog.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the test container export, but it resolves a TestPlan and calls
        /// ExportTestPlanProgressToFile.
        /// </summary>
        private void executeExportTestPlanProgressAsExcelCommand(AppCommandEventArgs e, Project project)
        {
            SaveFileDialog dialog = new SaveFileDialog
                                        {
                                            AddExtension = true,
                                            DefaultExt = ".xls",
                                            DereferenceLinks = true,
                                            FileName = PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls",
                                            ValidateNames = true,
                                            OverwritePrompt = true
                                        };
            try
            {
                string folder = PrintWithInternetExplorerForm.InitialStoreFolderPath;
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    dialog.InitialDirectory = folder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (new WaitCursor(this))
                    {
                        string filePath = dialog.FileName;
                        BackgroundWorkerLongProgressGuiParameters parms =
                            new BackgroundWorkerLongProgressGuiParameters
                                {
                                    Worker =
                                        (s, ev) =>
                                            {
                                                // Runs on the worker thread. The id is read from the
                                                // captured event arguments, and the captured project
                                                // is used here, not the one current at run time.
                                                int id = ConvertHelper.ToInt32(e.CommandParameters["id"]);
                                                TestPlan tc = project.TestPlanManager.GetTestPlanByID(id);
                                                ProjectProgressExcelExporter exporter =
                                                    new ProjectProgressExcelExporter(project);
                                                exporter.ExportTestPlanProgressToFile(tc, filePath);
                                            }
                                };
                        // As in the container export, this block ends before the file existence
                        // check, which relies on the export being complete.
                        using (new BackgroundWorkerLongProgressGui(parms)) {}
                        if (File.Exists(dialog.FileName))
                        {
                            AppHost.MainHost.Current.ShellExecute(dialog.FileName);
                        }
                    }
                }
            }
            finally
            {
                if (dialog != null) dialog.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Shows the About dialog modally, owned by the main form, and disposes it when it closes.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (AboutForm f = new AboutForm())
            {
                f.ShowDialog(this);
            }
        }

        private  void mainForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so restoring layout, starting the editor component and
            // hooking Idle happen only at run time.
            if (!this.DesignMode)
            {
                // Restores window position and size without keeping the window ratio or
                // auto-correcting position. It suggests a 95 percent zoom.
                RestoreInformation restoreInfo = new RestoreInformation()
                                                     {
                                                         RespectWindowRatio = false,
                                                         SuggestZoomPercent = 95,
                                                         AutoCorrectPositionAndSize = false
                                                     };
                // The bar and docking layout is applied and the split container restored right
                // after the window state, before any lists are filled.
                RestoreResult res = this.RestoreState(restoreInfo);
                myMainFormBarAndDockingController1.Apply();
                ExtendedFormBase.RestoreState(mainFormSplitContainer);
                // The combined HTML/Markdown editor is bound to the host's web server here, before
                // UpdateUI and the list filling run.
                CombinedHtmlOrMarkdownEditorControl.InitializeOnce(MainHost.Current.WebServer);
                // If restoring did not move the form, there was no usable saved position, so the
                // window is centered instead.
                if (!res.DidMoveForm)
                {
                    this.CenterToScreen();
                }
                UpdateUI();
                this.InitiallyFillLists();
                updateFilterLabel();

                // Subscribed at the end of Load, so the status bar toggling in application_Idle
                // starts only after the form is set up.
                System.Windows.Forms.Application.Idle += application_Idle;

                // Logs the window handle as eight hex digits, for example 0x0001A2B4.
                LogCentral.Current.Info("Main Form Handle is 0x{0:X8}.", Handle.ToInt64());
            }
        }

        /// <summary>
        /// Exactly one of the two status labels is visible at any time. The background-work label
        /// shows while the thread pool is busy, and the normal info label shows otherwise.
        /// </summary>
        private void application_Idle(object sender, EventArgs e)
        {
            backgroundStateToolStripLabel.Visibility = !MainHost.Current.ThreadPoolManager.IsIdle ? BarItemVisibility.Always : BarItemVisibility.Never;
            mainStatusStripInfoLabel.Visibility = backgroundStateToolStripLabel.Visibility == BarItemVisibility.Always ? BarItemVisibility.Never : BarItemVisibility.Always;
        }

        /// <summary>
        /// Runs synchronously on the UI thread for the project passed as sender. The database
        /// upgrade check comes first. If no user is set yet, the sources are tried in order:
        /// command-line user name and password, the one-time login name, then auto login when user
        /// management is disabled. When user management is enabled, implicit Windows logins and
        /// then the remembered keep-logged-in user are tried instead. The login dialog is the last
        /// resort.
        /// </summary>
        private void currentProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            this.SyncInvoke(() =>
                                {
                                    Project project = (Project)sender;
                                    // force is false, so an upgrade is offered only when the
                                    // converter reports the database needs one. Declining throws
                                    // SilentException before any login is attempted.
                                    checkUpgradeAllProjects(project, false);
                                    if (string.IsNullOrEmpty(project.Settings.CurrentUserSamName))
                                    {
                                        SybeNixCommandLineInfo arguments = new SybeNixCommandLineInfo(AppHost.MainHost.Current);
                                        // A user name on the command line is decisive. It either
                                        // logs in or throws, and never falls through to the other
                                        // sources.
                                        if (!string.IsNullOrEmpty(arguments.UserName))
                                        {
                                            User user = project.UserManager.GetUserBySamName(arguments.UserName);
                                            if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive &&
                                                UserController.CanUserLogin(user, arguments.Password))
                                            {
                                                project.Settings.CurrentUserSamName = arguments.UserName;
                                                return;
                                            }
                                            // Thrown when the named user is missing, inactive or
                                            // rejects the password. No login dialog is offered as
                                            // a fallback.
                                            throw
                                                new ApplicationException(
                                                    Resources.
                                                        SR_MainForm_CurrentProjectCheckOpen_InvalidPasswordPassedOnTheCommandLine);
                                        }
                                        // Whitespace-only names are ignored. A usable name is
                                        // consumed at once so it cannot be reused on a later open.
                                        if (!string.IsNullOrWhiteSpace(OneTimeLoginUserSamName))
                                        {
                                            project.Settings.CurrentUserSamName = OneTimeLoginUserSamName;
                                            OneTimeLoginUserSamName = null;
                                            return;
                                        }
                                        // Auto login applies only when the project has user
                                        // management disabled. It uses the AutoLoginUserName from
                                        // the project settings.
                                        if (project.Settings.IsUserManagementDisabled)
                                        {
                                            try
                                            {
                                                User user =
                                                    project.UserManager.GetUserBySamName(project.Settings.AutoLoginUserName);
                                                if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive)
                                                {
                                                    project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                                                    return;
                                                }
                                                // The flag is switched back on before throwing. The
                                                // throw is caught by the catch below and only
                                                // logged, so control falls through to the login
                                                // dialog with user management enabled.
                                                project.Settings.IsUserManagementDisabled = false;
                                                throw new ApplicationException(
                                                    string.Format(
                                                        Resources.
                                                            SR_MainForm_CurrentProjectCheckOpen_UserWasDeletedOrDeactivated,
                                                        project.Settings.AutoLoginUserName));
                                            }
                                            catch (Exception ex)
                                            {
                                                // Failures of auto login, including the deleted or
                                                // deactivated user case above, end here and never
                                                // reach the caller.
                                                LogCentral.Current.LogError("Auto login failed. Ignoring and continuing with normal login.", ex);
                                            }
                                        }
                                        else
                                        {
                                            // The first active user matching one of these names
                                            // who allows implicit Windows login wins. Here the
                                            // user object is assigned to CurrentUser instead of
                                            // setting the sam name.
                                            foreach (string samName in UserController.GetSamNamesForImplicitLoginCheck())
                                            {
                                                User user = project.UserManager.GetUserBySamName(samName);
                                                if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive && user.AllowImplicitWindowsUserLogin)
                                                {
                                                    project.Settings.CurrentUser = user;
                                                    return;
                                                }
                                            }
                                            // A remembered keep-logged-in user is used only if it
                                            // still exists and is active. Otherwise the dialog is
                                            // shown.
                                            User userRememberedLogon = project.Settings.GetRememberedKeepLoggedInUser();
                                            if (!DBObjectBase.IsNullOrEmpty(userRememberedLogon) &&
                                                userRememberedLogon.IsActive)
                                            {
                                                project.Settings.CurrentUser = userRememberedLogon;
                                                return;
                                            }
                                        }
                                        // The splash screen is hidden first so the login dialog is
                                        // not covered by it.
                                        SplashScreenDisplayer.HideSplashScreen();
                                        using (ProjectLoginForm f = new ProjectLoginForm(project))
                                        {
                                            // The dialog calls this check for each attempt. The
                                            // hint from CanUserLogin is passed back on success and
                                            // on failure so the form can show it either way.
                                            f.CheckPassword +=
                                                delegate(string userName, string password)
                                                    {
                                                        User user = project.UserManager.GetUserBySamName(userName);
                                                        string hint=string.Empty;
                                                        if (!DBObjectBase.IsNullOrEmpty(user) && user.IsActive && UserController.CanUserLogin(user, password,out hint))
                                                        {
                                                        	f.AdditionalHint = hint;
                                                            return true;
                                                        }
                                                        f.AdditionalHint = hint;
                                                        return false;
                                                    };
                                            if (f.ShowDialog(this) == DialogResult.OK)
                                            {
                                                // The user is looked up again by the name the dialog
                                                // accepted; CheckPassword has already validated it
                                                // at this point.
                                                User user = project.UserManager.GetUserBySamName(f.UserName);
                                                project.Settings.CurrentUserSamName = user.SamName;
                                                // Ticking keep-logged-in remembers this user for the
                                                // next open. Leaving it unticked clears any user
                                                // remembered earlier.
                                                if (f.KeepLoggedIn) project.Settings.RememberKeepLoggedInUser(user);
                                                else project.Settings.ClearKeptLoggedInUser();
                                            }
                                            else
                                            {
                                                // A cancelled login throws with an empty message and
                                                // a warning icon. This makes the project open fail
                                                // instead of continuing with no user.
                                                throw new MessageBoxException(this, string.Empty,
                                                                           MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                });
        }
        /// <summary>
        /// Creates an upgrade converter for the project and disposes it when done. The force flag
        /// is passed on to the converter.
        /// </summary>
        private void checkUpgradeAllProjects(Project project, bool force)
        {
            using (new WaitCursor(this))
            {
                using (ProjectUpgradeConverter upgrader = new ProjectUpgradeConverter(project, MainHost.Current.BugTrackerModule, force))
                {
                    if (upgrader.NeedUpgradeDatabase)
                    {
                        // No is the default button, so pressing Enter does not start a conversion.
                        if (MyMessageBox.Show(new MyMessageBoxInformation
                                {
                                    Owner = this,
                                    Text = Resources.SR_MainForm_checkUpgradeAllProjects_DoYouWantToContinue,
                                    Caption = project.ProjectName,
                                    Buttons = MessageBoxButtons.YesNo,
                                    Icon = MessageBoxIcon.Question,
                                    DefaultButton = MessageBoxDefaultButton.Button2
                                }.
                                SetButtonText(DialogResult.Yes, Resources.SR_Convert).
                                SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
                        {
                            ProjectUpgradeConverter tempUpgrader = upgrader;
                            // The upgrade runs on a worker thread behind a progress window that
                            // cannot be cancelled, so a conversion is never interrupted halfway.
                            BackgroundWorkerLongProgressGuiParameters parms =
                                new BackgroundWorkerLongProgressGuiParameters()
                                {
                                    Worker = (sender, e) => tempUpgrader.UpgradeDatabase(),
                                    Text =
                                        Resources.
                                            SR_MainForm_CheckUpgradeAllProjects_UpgradingDatabaseThisMightTakeSeveralMinutes,
                                    CancellationMode = ProgressCancellationMode.NotCancelable
                                };
                            using (new BackgroundWorkerLongProgressGui(parms)) {}
                            // After the conversion finishes, the flag is set and the project
                            // settings are stored.
                            OneIgnoreBackup = true;
                            project.Settings.Store();
                        }
                        else
                        {
                            // Declining the conversion throws SilentException, which ends the
                            // caller's project open.
                            throw new SilentException();
                        }
                    }
                }
            }
        }

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Profiling is stopped and WMQuit is set before anything else runs.
            ProfilingManager.Stop();
            WMQuit = true;

            SplashScreenDisplayer.HideSplashScreen();
            FreewareExitForm.CheckShow();

            // Closes the project with a short timeout wrapper. The result decides whether the
            // application is forced to close at the end.
            bool closed = closeProject(new AsynchronousCancelTimeOutWrapper(AsynchronousCancelTimeOutWrapper.Short), false, true, true);

            // The split container and form state are saved before Flush, so both reach persistent
            // storage.
            ExtendedFormBase.SaveState(mainFormSplitContainer);
            this.SaveState();

            PersistanceHelper.Storage.Flush();

            // delete temp file
            AppHost.MainHost.Current.DeleteTemplateTempFile(string.Format("preview-{0}.html", Handle.ToInt64()));   
            // The forced application close happens only when closeProject returned true.
            if (closed)
            {
                AppHost.MainHost.Current.CloseApplicationForced();
            }
        }
    }
}
