/*
 * Runs a wizard that copies test suites and test cases from another project into the current one,
 * under a chosen parent test unit. The user picks a source folder, which is opened and checked
 * when leaving the first page; the source tree is then loaded into a selection control, and name
 * prefixes and suffixes are set on the destination page. Next on that page starts a
 * BackgroundWorker that clones the selected nodes recursively and reports progress as text. Its
 * completion handler moves to the error or success page, or closes the form on cancellation. The
 * opened source project is kept in a field and closed when another folder is opened or the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Project;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Upgrading;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ZetaLongPaths;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.AppVersion;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    public partial class NewImportTestCasesFromOtherProjectWizardForm : ExtendedFormBase
    {
        #region fields

        /// <summary>
        /// Set from the worker's error in RunWorkerCompleted; read by the two error-page menu
        /// items.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Trimmed folder of the project held in _sourceProject; checkOpenProject reopens only when
        /// the text box differs from it, ignoring case.
        /// </summary>
        private string _lastProjectFolderPath;
        private TestUnit _parentTestUnit;
        /// <summary>
        /// Checked-node count from the selection control; UpdateUI allows Next on the selection
        /// page only when it is above zero.
        /// </summary>
        private decimal _selectedItemsCount;
        /// <summary>
        /// Opened source project owned by this form; checkCloseSourceProject closes it and sets it
        /// back to null.
        /// </summary>
        private SybeNix.Runtime.Code.BusinessLogic.Projects.Project _sourceProject;

        #endregion fields

        public NewImportTestCasesFromOtherProjectWizardForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The tree is filled by hand in wizardControl_SelectedPageChanged once the source
                // project is open, so it must not initialize itself.
                testUnitSelectControl.AutoInitialize = false;
                testUnitSelectControl.NeedUpdateUI.Add(testSuitSelectControl_NeedUpdateUI);
            }
        }

        #region public methods

        /// <summary>
        /// Must be called before the form loads: InitiallyFillLists shows this parent's path, and
        /// DoWork uses it as the parent of top-level clones.
        /// </summary>
        public void Initialize(TestUnit parentTestUnit)
        {
            _parentTestUnit = parentTestUnit;
            // Sets the tree's flag when DBObjectBase.IsNullOrEmpty reports the parent. Top-level
            // test cases need a parent, because doFillWithTestSuitsAndTestCases throws on a test
            // case with a null parent.
            testUnitSelectControl.MustHaveParentTestSuitForTestCase = DBObjectBase.IsNullOrEmpty(_parentTestUnit);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // Null means leave the page's current AllowBack or AllowNext unchanged; the error and
            // success pages rely on this.
            bool? peBackButtonEnabled = null;
            bool? peNextButtonEnabled = null;
            if (wizardControl.SelectedPage == projectSelectionWizardPage)
            {
                // On the first page, Next follows the folder check from ProjectHelper, so an empty
                // or invalid path keeps the user on this page.
                peNextButtonEnabled = new ProjectHelper().IsValidFolderPath(projectFolderPathTextBox.Text);
                peBackButtonEnabled = false;
            }
            else if (wizardControl.SelectedPage == testSuitSelectionWizardPage)
            {
                peNextButtonEnabled = _selectedItemsCount > 0;
                peBackButtonEnabled = true;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                peNextButtonEnabled = false;
                peBackButtonEnabled = false;
            }
            else if (wizardControl.SelectedPage == destinationWizardPage)
            {
                peNextButtonEnabled = true;
                peBackButtonEnabled = true;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                peNextButtonEnabled = false;
                peBackButtonEnabled = true;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage || wizardControl.SelectedPage == successWizardPage)
            {
                // nothing
            }
            else { throw new Exception(); }

            if (peNextButtonEnabled != null)
            {
                wizardControl.SelectedPage.AllowNext = peNextButtonEnabled.Value;
            }
            if (peBackButtonEnabled != null)
            {
                wizardControl.SelectedPage.AllowBack = peBackButtonEnabled.Value;
            }
        }

        #endregion public methods

        #region protected methods

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Reads the same key that FormClosing saves, so the last folder used comes back when
            // the form opens again.
            projectFolderPathTextBox.Text = PersistanceHelper.RestoreValue("ImportTestSuits.ProjectFolderPathTextBox.Text") as string;

            testSuitsNamePrefixTextBox.RestoreState();
            testSuitsNameSuffixTextBox.RestoreState();

            testCasesNamePrefixTextBox.RestoreState();
            testCasesNameSuffixTextBox.RestoreState();

            // With no parent, the destination shows a resource text for the root; otherwise it
            // shows the parent's VisualPath.
            parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty(_parentTestUnit) ? Resources.SR_ImportTestCasesFromOtherProjectWizardForm_InitiallyFillLists_Root : _parentTestUnit.VisualPath;
        }

        #endregion protected methods

        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            // Finish is hidden on every page. The wizard ends through the Cancel button, which the
            // success page relabels as Close.
            e.FinishButton.Visible = false;
            if (wizardControl.SelectedPage == projectSelectionWizardPage)
            {
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == testSuitSelectionWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == destinationWizardPage)
            {
                // Next on this page starts the import (see wizardControl_NextClick), so it is
                // labelled Start.
                e.NextButton.Text = Resources.SR_Start;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                e.CancelButton.Visible = true;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Resources.SR_Close;
                e.FinishButton.Visible = false;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else { throw new Exception(); }
        }

        private void ImportTestCasesFromOtherProjectWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Order matters: window state and centering come first, then lists are filled,
                // then UpdateUI sets the buttons from the filled values.
                WinFormsPersistanceHelper.RestoreState(this);

                CenterToParent();

                InitiallyFillLists();

                FillItemToControls();

                UpdateUI();
            }
        }

        private void ImportTestCasesFromOtherProjectWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the import runs, a user close is refused so that clones are not cut off
            // halfway. Other close reasons stop the worker first.
            if (e.CloseReason == CloseReason.UserClosing && importBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                checkStopBackgroundWorker();
                // Closing the source project after the worker has stopped means the worker no
                // longer reads from it.
                checkCloseSourceProject();

                WinFormsPersistanceHelper.SaveState(this);

                PersistanceHelper.SaveValue("ImportTestSuits.ProjectFolderPathTextBox.Text", projectFolderPathTextBox.Text.Trim());

                testSuitsNamePrefixTextBox.SaveState();
                testSuitsNameSuffixTextBox.SaveState();

                testCasesNamePrefixTextBox.SaveState();
                testCasesNameSuffixTextBox.SaveState();
            }
        }

        private void checkStopBackgroundWorker()
        {
            if (importBackgroundWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending, which DoWork and the recursion check
                // between nodes; one node may still finish before the worker stops.
                importBackgroundWorker.CancelAsync();

                while (importBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    // Pumping messages lets the worker's completion, which is posted to this UI
                    // thread, run and clear IsBusy; a plain Sleep loop would wait on its own
                    // thread.
                    Application.DoEvents();
                }
            }
        }

        private void buttonBrowseForFile_Click(object sender, EventArgs e)
        {
            // The dialog starts in the last used project folder, or in the application's projects
            // folder if none was saved.
            var lastProjectFolderPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", AppHost.MainHost.Current.ProjectsFolder.FullName) as string;
            var selectProjectHelper = new SelectProjectHelper(FindForm(), lastProjectFolderPath);
            if (selectProjectHelper.ShowDialog() == DialogResult.OK)
            {
                string relPath = ZlpPathHelper.GetRelativePath(selectProjectHelper.FolderPath.FullName, AppHost.MainHost.Current.CurrentProject.BaseFolderPath.FullName);
                // An empty relative path to the current project's base folder is rejected with a
                // message, so the current project cannot be picked as its own source.
                if (String.IsNullOrEmpty(relPath))
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                                          {
                                              Owner = this,
                                              Text = Resources.SelectOtherProject,
                                              Caption = string.Format("Nimbus Test Management {0}", AppVersionInfo.Version.Major),
                                              Buttons = MessageBoxButtons.OK,
                                              Icon = MessageBoxIcon.Asterisk,
                                              DefaultButton = MessageBoxDefaultButton.Button1
                                          });
                    return;
                }

                // Setting the text also fires projectFolderPathTextBox_TextChanged, which calls
                // UpdateUI as well.
                projectFolderPathTextBox.Text = selectProjectHelper.FolderPath.FullName;
                UpdateUI();
            }
        }

        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == destinationWizardPage)
            {
                // Handled stops the wizard's own move to the next page; the form jumps to the
                // processing page itself, then starts the worker.
                e.Handled = true;
                wizardControl.SelectedPage = processingWizardPage;

                coreProcess();
            }
        }

        private void checkOpenProject()
        {
            // Skips reopening when the same folder, compared trimmed and ignoring case, is already
            // open, so going Back and Next keeps the loaded project.
            if (String.IsNullOrEmpty(_lastProjectFolderPath) ||
                String.Compare(projectFolderPathTextBox.Text.Trim(), _lastProjectFolderPath, StringComparison.OrdinalIgnoreCase) != 0)
            {
                checkCloseSourceProject();

                _sourceProject = AppHost.MainHost.Current.ManufactureNewProject();
                _sourceProject.Initialize();
                // The handler always sets Success to true.
                _sourceProject.CheckOpen.Add(sourceProject_CheckOpen);
                _sourceProject.Load(new ZlpDirectoryInfo(projectFolderPathTextBox.Text));

                // Throws if the source is the current project or needs a database upgrade; the
                // project stays in _sourceProject and is closed on the next attempt or when the
                // form closes.
                checkThrowSourceOK(_sourceProject, AppHost.MainHost.Current.CurrentProject);

                // The first user with the Administrator role becomes the source project's current
                // user.
                _sourceProject.Settings.CurrentUser = _sourceProject.UserManager.GetUsersByRole(UserRole.Administrator)[0];

                // Recorded only after loading and checks succeed, so a failed attempt is retried
                // in full on the next Next click.
                _lastProjectFolderPath = projectFolderPathTextBox.Text.Trim();
            }
        }

        private static void sourceProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        private void checkThrowSourceOK(SybeNix.Runtime.Code.BusinessLogic.Projects.Project sourceProject, SybeNix.Runtime.Code.BusinessLogic.Projects.Project destinationProject)
        {
            // Both base paths are lowercased so that folders differing only in case count as the
            // same project.
            string m = sourceProject.BaseFolderPath.FullName.ToLowerInvariant();
            string mine = destinationProject.BaseFolderPath.FullName.ToLowerInvariant();

            if (m == mine)
            {
                throw new MessageBoxException(this, SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg1,
                        MessageBoxIcon.Warning);
            }

            // The converter is created only to read NeedUpgradeDatabase and is disposed right
            // after; a source that needs upgrading is refused rather than converted.
            using (var projectUpgradeConverter = new ProjectUpgradeConverter(sourceProject, AppHost.MainHost.Current.BugTrackerModule, false))
            {
                if (projectUpgradeConverter.NeedUpgradeDatabase)
                {
                    throw new MessageBoxException(this, SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg2,
                        MessageBoxIcon.Warning);
                }
            }
        }

        private void checkCloseSourceProject()
        {
            if (_sourceProject != null)
            {
                // Closed with arguments null and false, then the field is cleared so a second call
                // does nothing.
                _sourceProject.Close(null, false);
                _sourceProject = null;
            }
        }

        private void coreProcess()
        {
            // Control values are copied into a plain object before the worker starts, so DoWork
            // reads no UI controls from its thread. Prefixes and suffixes are trimmed here.
            var infos = new AsyncInformation
                            {
                                Items = testUnitSelectControl.SelectedItems,
                                TestCasesNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
                                TestCasesNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
                                TestSuitsNamePrefix = testSuitsNamePrefixTextBox.Text.Trim(),
                                TestSuitsNameSuffix = testSuitsNameSuffixTextBox.Text.Trim()
                            };

            UpdateUI();
            importBackgroundWorker.RunWorkerAsync(infos);
            UpdateUI();
        }

        private void testSuitSelectControl_NeedUpdateUI(object sender, EventArgs e)
        {
            // Runs when the selection control asks for a UI update; it refreshes the count that
            // enables Next and the label that shows it.
            _selectedItemsCount = testUnitSelectControl.CheckCount;
            UpdateUI();
            itemSelectedCountLabel.Text = string.Format(SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromOtherProjectWizardForm_testSuitSelectControlNeedUpdateUI_ItemsSelected, _selectedItemsCount);
        }

        private void projectFolderPathTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Only a forward move from the first page to the selection page opens the source
            // project and clears the tree.
            if (e.PrevPage == projectSelectionWizardPage && e.Page == testSuitSelectionWizardPage)
            {
                try
                {
                    checkOpenProject();
                    testUnitSelectControl.Clear();
                }
                catch (Exception)
                {
                    // The page change is cancelled so the wizard stays on the first page, and the
                    // exception is rethrown so its message still reaches the user.
                    e.Cancel = true;
                    throw;
                }
            }
        }

        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.PrevPage == projectSelectionWizardPage && e.Page == testSuitSelectionWizardPage)
            {
                using (new WaitCursor(this))
                {
                    // Pumping messages and yielding lets the newly shown page paint under the wait
                    // cursor before the tree loads the source project.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(0);
                    testUnitSelectControl.Initialize(_sourceProject, true);
                }
            }

            UpdateUI();
        }

        private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var infos = (AsyncInformation) e.Argument;

            // Only the direct children of the selection tree's root are walked here; deeper levels
            // are handled by the recursion.
            foreach (INode<TestUnitOrCaseOrVariantHolder> node in infos.Items.DirectChildren.Nodes)
            {
                if (((BackgroundWorker) sender).CancellationPending) { e.Cancel = true; return; }
                doFillWithTestSuitsAndTestCases(infos, (BackgroundWorker) sender, _parentTestUnit, node);
            }
            // Covers a cancellation requested while the last node was being processed, since the
            // recursion returns without setting e.Cancel.
            e.Cancel = ((BackgroundWorker) sender).CancellationPending;
        }

        /// <summary>
        /// Recursively clones one selected node into the current project under parent. A test unit
        /// is shallow-cloned, and its selected children are then cloned under the new copy, so the
        /// selected hierarchy is rebuilt. A test case is deep-cloned with all attributes. A node
        /// with neither a test unit nor a test case is skipped, and its children are not visited.
        /// </summary>
        private static void doFillWithTestSuitsAndTestCases(AsyncInformation infos, BackgroundWorker bw, TestUnit parent, INode<TestUnitOrCaseOrVariantHolder> node)
        {
            if (node.Data.TestUnit != null)
            {
                TestUnit testUnit1 = node.Data.TestUnit;

                // Progress is always 0; only the status text is used, shown by the ProgressChanged
                // handler.
                bw.ReportProgress(0, string.Format(SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestSuit, testUnit1.Title));

                var newTestUnit1 = TestUnitCloneController.ShallowClone(testUnit1, AppHost.MainHost.Current.CurrentProject, parent);

                // Title and Store run only when a prefix or suffix is set; otherwise the clone
                // keeps the title it got from cloning.
                if (infos.MustAdjustTestSuitName)
                {
                    newTestUnit1.Title = infos.AdjustTestSuitName(newTestUnit1.Title);
                    newTestUnit1.Store();
                }

                foreach (INode<TestUnitOrCaseOrVariantHolder> child in node.DirectChildren.Nodes)
                {
                    if (bw.CancellationPending) { return; }
                    doFillWithTestSuitsAndTestCases(infos, bw, newTestUnit1, child);
                }
            }
            else if (node.Data.TestCase != null)
            {
                // A test case cannot be cloned to the root; this happens for a top-level test case
                // when the form was initialized without a parent.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                TestCase testCase1 = node.Data.TestCase;

                bw.ReportProgress(0, string.Format(SybeNix.Main.Properties.Resources.ImportingTestCase, testCase1.Title));

                TestCase newTestCase1 = TestCaseCloneController.DeepClone(testCase1, AppHost.MainHost.Current.CurrentProject, parent, AttributeMaterialization.All);

                if (infos.MustAdjustTestCaseName)
                {
                    newTestCase1.Title = infos.AdjustTestCaseName(newTestCase1.Title);
                    newTestCase1.Store();
                }
            }
        }

        private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = e.UserState as string;

            // A null or non-string state hides the status label instead of showing an empty line.
            if (String.IsNullOrEmpty(userState))
            {
                statusLabel.Visible = false;
                statusLabel.Text = String.Empty;
            }
            else
            {
                statusLabel.Visible = true;
                statusLabel.Text = userState;
            }
        }

        private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both a cancelled worker and an OperationCanceledException from the clone code close
            // the wizard with Cancel, without showing the error page.
            if (e.Cancelled || e.Error is OperationCanceledException)
            {
                DialogResult = DialogResult.Cancel;
                Close();

                return;
            }

            if (e.Error != null)
            {
                _exception = e.Error;
                // The message goes in the text box; the full exception stays in _exception for the
                // Options menu items.
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
            }
            else
            {
                wizardControl.SelectedPage = successWizardPage;
            }

            UpdateUI();
        }

        private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
        {
            if (wizardControl.SelectedPage == processingWizardPage)
            {
                // During processing the user must confirm. Yes stops the worker, and
                // RunWorkerCompleted then closes the form as cancelled.
                if (MyMessageBox.Show(new MyMessageBoxInformation
                                          {
                                              Owner = this,
                                              Text = SybeNix.Main.Properties.Resources.SR_ConfirmCancelCopying,
                                              Caption = string.Format("Nimbus Test Management {0}", AppVersionInfo.Version.Major),
                                              Buttons = MessageBoxButtons.YesNo,
                                              Icon = MessageBoxIcon.Question,
                                              DefaultButton = MessageBoxDefaultButton.Button2
                                          }) == DialogResult.Yes)
                {
                    checkStopBackgroundWorker();
                }
                else
                {
                    e.Cancel = true;
                    // No keeps the wizard open: the cancel event is cancelled and DialogResult is
                    // reset so the form does not close.
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // close
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // close
                DialogResult = DialogResult.Cancel;
                Close();
            }

            UpdateUI();
        }

        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Back from the error page returns to the destination page, skipping the processing
            // page, so the import can be started again with the same selection.
            if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = destinationWizardPage;
                e.Handled = true;
            }
        }

        private void detailedErrorsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows the logger's trace text for the stored exception in a text window titled with
            // the menu item's caption.
            string traceMessage = Logger.MakeTraceMessage(_exception);

            using (var f = new TextBoxForm())
            {
                f.Initialize(traceMessage, detailedErrorsButton.Caption);
                f.ShowDialog(this);
            }
        }

        private void underylingExceptionButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens an inspector window on the stored exception object.
            using (var f = new ObjectInspectorForm(null, _exception))
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Holds the import settings that coreProcess passes to the worker as its argument: the
        /// selected tree and the name parts for suites and cases.
        /// </summary>
        private class AsyncInformation
        {
            #region properties

            public ITree<TestUnitOrCaseOrVariantHolder> Items { get; set; }
            public string TestCasesNameSuffix { private get; set; }
            public string TestCasesNamePrefix { private get; set; }
            public string TestSuitsNameSuffix { private get; set; }
            public string TestSuitsNamePrefix { private get; set; }

            public bool MustAdjustTestCaseName
            {
                // True when a prefix or a suffix is non-empty; then each cloned case is renamed
                // and stored again.
                get { return !String.IsNullOrEmpty(TestCasesNamePrefix) || !String.IsNullOrEmpty(TestCasesNameSuffix); }
            }

            public bool MustAdjustTestSuitName
            {
                get { return !String.IsNullOrEmpty(TestSuitsNamePrefix) || !String.IsNullOrEmpty(TestSuitsNameSuffix); }
            }

            #endregion properties

            #region public methods

            public string AdjustTestSuitName(string name)
            {
                // Joins the trimmed parts with no separator. For example, prefix "Old-", name "
                // Login " and an empty suffix give "Old-Login".
                return string.Format("{0}{1}{2}", makeAddable(TestSuitsNamePrefix).Trim(), makeAddable(name).Trim(), makeAddable(TestSuitsNameSuffix).Trim());
            }

            public string AdjustTestCaseName(string name)
            {
                return string.Format("{0}{1}{2}", makeAddable(TestCasesNamePrefix).Trim(), makeAddable(name).Trim(), makeAddable(TestCasesNameSuffix).Trim());
            }

            private static string makeAddable(string text)
            {
                // Turns null into an empty string so that the Trim calls in the Adjust methods do
                // not throw.
                return (String.IsNullOrEmpty(text)) ? string.Empty : text;
            }

            #endregion public methods
        }

        private void testUnitSelectControl_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshes button states whenever the tree's selection changes; the count itself is
            // updated in testSuitSelectControl_NeedUpdateUI.
            UpdateUI();
        }
    }
}
