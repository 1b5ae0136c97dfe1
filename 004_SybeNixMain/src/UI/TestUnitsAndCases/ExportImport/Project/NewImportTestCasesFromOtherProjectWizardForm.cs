/*
 * Imports test units and test cases from another project's folder into the current project through
 * a multi-page wizard. Leaving the folder page opens that source project and rejects it if it is
 * the current project or needs a database upgrade. The selection tree is then filled from the
 * source project, and the destination page collects name prefixes and suffixes. Next on the
 * destination page starts a BackgroundWorker that walks the selected tree and clones each item
 * into the current project under _parentTestUnit; its completion routes to the success page, the
 * error page, or closes the form. Call Initialize before showing the form, because Load reads
 * _parentTestUnit to fill the parent text box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using SybeNix.Main.Code;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.ThreadPooling;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Presentation;
using SybeNix.Main.UI.Project;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Project;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Common.Presentation;
using Ralvenor.VoyagerLibrary.Common.Tools;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Specialized.MessageBox;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Project
{
    public class NewImportTestCasesFromOtherProjectWizardForm : ExtendedFormBase
    {
        #region Construktor

        /// <summary>
        /// AutoInitialize is switched off so the tree stays empty until the selection page is
        /// entered; it is then initialized explicitly with the source project. The NeedUpdateUI
        /// handler keeps _selectedItemsCount in step with the checked items.
        /// </summary>
        public NewImportTestCasesFromOtherProjectWizardForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                testUnitSelectControl.AutoInitialize = false;
                testUnitSelectControl.NeedUpdateUI.Add(testSuitSelectControl_NeedUpdateUI);
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// A null or empty parent means the import goes to the root. In that case the tree requires
        /// test cases to have a parent test suite, which matches doFillWithTestSuitsAndTestCases
        /// throwing for a test case with no parent.
        /// </summary>
        public void Initialize(TestUnit parentTestUnit)
        {
            _parentTestUnit = parentTestUnit;
            testUnitSelectControl.MustHaveParentTestSuitForTestCase = DBObjectBase.IsNullOrEmpty(_parentTestUnit);
        }

        #endregion

        #region Local Methods

        #region UpdateUI

        /// <summary>
        /// Sets Next/Back for the current page only; a null flag leaves the page's setting as it
        /// is, as on the error and success pages. An unknown page throws, so a new page needs a
        /// branch here and in wizardControl_CustomizeCommandButtons.
        /// </summary>
        protected override void UpdateUI()
        {
            base.UpdateUI();

            bool? allowNext = null;
            bool? allowBack = null;

            if (wizardControl.SelectedPage == projectSelectionWizardPage)
            {
                allowNext = new ProjectHelper().IsValidFolderPath(projectFolderPathTextBox.Text);
                allowBack = false;
            }
            else if (wizardControl.SelectedPage == testSuitSelectionWizardPage)
            {
                // _selectedItemsCount is refreshed by testSuitSelectControl_NeedUpdateUI, so Next
                // becomes available as soon as one item is checked.
                allowNext = _selectedItemsCount > 0;
                allowBack = true;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                // While the import runs, only Cancel is usable.
                allowNext = false;
                allowBack = false;
            }
            else if (wizardControl.SelectedPage == destinationWizardPage)
            {
                allowNext = true;
                // Back is blocked here, so the selection cannot be changed once the destination
                // page is reached.
                allowBack = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage ||
                     wizardControl.SelectedPage == successWizardPage)
            {
                //// Nothing
            }
            else
            {
                throw new Exception();
            }

            if (allowNext != null) wizardControl.SelectedPage.AllowNext = allowNext.Value;
            if (allowBack != null) wizardControl.SelectedPage.AllowBack = allowBack.Value;
        }

        #endregion

        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The cast with as yields null when nothing has been stored yet. Setting Text raises
            // TextChanged, which calls UpdateUI.
            projectFolderPathTextBox.Text = PersistanceHelper.RestoreValue("ImportTestSuits.ProjectFolderPathTextBox.Text") as string; 
            testSuitsNamePrefixTextBox.RestoreState();
            testSuitsNameSuffixTextBox.RestoreState();
            testCasesNamePrefixTextBox.RestoreState();
            testCasesNameSuffixTextBox.RestoreState();
            parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty(_parentTestUnit)
                                             ? Resources.SR_ImportTestCasesFromOtherProjectWizardForm_InitiallyFillLists_Root
                                             : _parentTestUnit.VisualPath;
        }

        #endregion

        #region wizardControl_CustomizeCommandButtons

        /// <summary>
        /// Finish is hidden on every page, so the import is started by Next on the destination page
        /// and the wizard is left through Cancel. On the success page Cancel is relabeled Close,
        /// and wizardControl_CancelButtonClick turns it into DialogResult.OK.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;

            if (wizardControl.SelectedPage == projectSelectionWizardPage)
            {
                return;
            }

            if (wizardControl.SelectedPage == testSuitSelectionWizardPage)
            {
                return;
            }

            if (wizardControl.SelectedPage == processingWizardPage)
            {
                return;
            }

            if (wizardControl.SelectedPage == destinationWizardPage)
            {
                e.NextButton.Text = Resources.SR_Start;
                return;
            }

            if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                return;
            }

            if (wizardControl.SelectedPage == successWizardPage)
            {
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Resources.SR_Close;
                e.FinishButton.Visible = false;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
                return;
            }

            throw new Exception();
        }

        #endregion

        #region ImportTestCasesFromOtherProjectWizardForm_Load

        /// <summary>
        /// Order matters: window state is restored and the form centered first, then stored values
        /// are loaded and pushed into the controls, and only then are the buttons enabled from
        /// those values.
        /// </summary>
        private void ImportTestCasesFromOtherProjectWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(this);
                CenterToScreen();
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            }
        }

        #endregion

        #region ImportTestCasesFromOtherProjectWizardForm_FormClosing

        /// <summary>
        /// A user close is refused while the worker runs, so the import can only be stopped through
        /// the Cancel button and its confirmation. Other closes stop the worker, release the source
        /// project and persist the entered values.
        /// </summary>
        private void ImportTestCasesFromOtherProjectWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing &&
                importBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }

            checkStopBackgroundWorker();
            checkCloseSourceProject();
            WinFormsPersistanceHelper.SaveState(this);
            PersistanceHelper.SaveValue("ImportTestSuits.ProjectFolderPathTextBox.Text", projectFolderPathTextBox.Text.Trim());
            testSuitsNamePrefixTextBox.SaveState();
            testSuitsNameSuffixTextBox.SaveState();
            testCasesNamePrefixTextBox.SaveState();
            testCasesNameSuffixTextBox.SaveState();
        }

        #endregion

        #region check Stop BackgroundWorker

        /// <summary>
        /// BackgroundWorker keeps IsBusy true until its completion has been delivered on the UI
        /// thread. The loop therefore pumps messages with DoEvents; without that, the wait would
        /// never end. RunWorkerCompleted runs inside this loop.
        /// </summary>
        private void checkStopBackgroundWorker()
        {
            if (importBackgroundWorker.IsBusy)
            {
                importBackgroundWorker.CancelAsync();

                while (importBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        #endregion

        #region buttonBrowseForFile_Click

        private void buttonBrowseForFile_Click(object sender, EventArgs e)
        {
            // Starts browsing in the last folder used, or in the host's projects folder if none is
            // stored.
            string lastSelectedFolderPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", Host.Current.ProjectsFolder.FullName) as string;
            SelectProjectHelper openProjectHelper =
                new SelectProjectHelper(
                    FindForm(),
                    lastSelectedFolderPath);

            // The choice is kept only when the dialog returns OK and PathHelper.GetRelativePath
            // against the current project's base folder gives a non-empty string. Otherwise the
            // text box keeps its previous value.
            if (openProjectHelper.ShowDialog() == DialogResult.OK
                && !string.IsNullOrEmpty(PathHelper.GetRelativePath(
                      openProjectHelper.FolderPath.FullName,
                      Host.Current.CurrentProject.BaseFolderPath.FullName)))
            {
                projectFolderPathTextBox.Text = openProjectHelper.FolderPath.FullName;
                UpdateUI();
            }
        }

        #endregion

        #region wizardControl_NextClick

        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // The default navigation is suppressed. The processing page is shown before the worker
            // starts, so its Cancel confirmation applies during the import.
            if (e.Page == destinationWizardPage)
            {
                e.Handled = true;
                wizardControl.SelectedPage = processingWizardPage;
                coreProcess(_sourceProject, Host.Current.CurrentProject);
            }
        }

        #endregion

        #region check OpenProject

        /// <summary>
        /// Reopens only when the trimmed path differs, ignoring case, from the last one opened.
        /// Going back and forward again with the same folder reuses the loaded project.
        /// _lastProjectFolderPath is written only after every check has passed, so a rejected
        /// folder is reopened on the next attempt. The rejected project stays in _sourceProject
        /// until it is closed again.
        /// </summary>
        private void checkOpenProject()
        {
            if (string.IsNullOrEmpty(_lastProjectFolderPath) ||
                string.Compare(projectFolderPathTextBox.Text.Trim(), _lastProjectFolderPath, 
                    StringComparison.OrdinalIgnoreCase) != 0)
            {
                checkCloseSourceProject();
                _sourceProject = Host.Current.ManufactureNewProject();
                _sourceProject.Initialize();
                _sourceProject.CheckOpen.Add(sourceProject_CheckOpen);
                _sourceProject.Load(new DirectoryInfo(projectFolderPathTextBox.Text));
                checkThrowSourceOK(_sourceProject, Host.Current.CurrentProject);

                // The source project runs as the first user with the Quality role. An empty result
                // throws here, and SelectedPageChanging then cancels the page change.
                _sourceProject.Settings.CurrentUser =
                    _sourceProject.UserManager.GetUsersByRole(UserRole.Quality)[0];

                _lastProjectFolderPath = projectFolderPathTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Answers the source project's open check with success, so Load proceeds without further
        /// confirmation.
        /// </summary>
        private static void sourceProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        /// <summary>
        /// Both base folder paths are lowercased with the invariant culture, so the two folders are
        /// compared without regard to case. Each failed check throws a MessageBoxException, which
        /// aborts checkOpenProject before the folder is remembered.
        /// </summary>
        private void checkThrowSourceOK(Runtime.Code.BusinessObjects.Projects.Project sourceProject, Runtime.Code.BusinessObjects.Projects.Project destinationProject)
        {
            var sourcePath = sourceProject.BaseFolderPath.FullName.ToLowerInvariant();
            var destPath = destinationProject.BaseFolderPath.FullName.ToLowerInvariant();

            if (sourcePath == destPath)
            {
                throw new MessageBoxException(
                    this,
                    Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg1,
                    MessageBoxIcon.Warning);
            }

            // The converter is disposed right after the check. A source that still needs a
            // database upgrade is rejected instead of being imported.
            using (var sourceUpgradeConverter = new ProjectUpgradeConverter(sourceProject, false))
            {
                if (sourceUpgradeConverter.NeedUpgradeDatabase)
                {
                    throw new MessageBoxException(
                        this,
                         Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg2,
                        MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

        #region check Close Source Project

        /// <summary>
        /// Nulling the field makes repeated calls harmless; this runs both before a new project is
        /// opened and when the form closes.
        /// </summary>
        private void checkCloseSourceProject()
        {
            if (_sourceProject != null)
            {
                _sourceProject.Close(null, false);
                _sourceProject = null;
            }
        }

        #endregion

        /// <summary>
        /// Snapshot of the UI values taken on the UI thread, so the worker thread never reads
        /// controls. Prefix and suffix getters are private, so code outside this class reaches them
        /// only through the Must flags and Adjust methods.
        /// </summary>
        class AsyncInformation
        {
            public ITree<TestUnitOrCaseOrVariantHolder> Items { get; set; }

            public string TestSuitsNamePrefix { private get; set; }
            public string TestSuitsNameSuffix { private get; set; }
            public string TestCasesNamePrefix { private get; set; }
            public string TestCasesNameSuffix { private get; set; }

            /// <summary>
            /// True if either part is non-empty. When false, titles are left as cloned and no
            /// second Store happens.
            /// </summary>
            public bool MustAdjustTestCaseName
            {
                get
                {
                    return !string.IsNullOrEmpty(TestCasesNamePrefix) ||
                           !string.IsNullOrEmpty(TestCasesNameSuffix);
                }
            }

            public bool MustAdjustTestSuitName
            {
                get
                {
                    return !string.IsNullOrEmpty(TestSuitsNamePrefix) ||
                           !string.IsNullOrEmpty(TestSuitsNameSuffix);
                }
            }

            #region Methods

            /// <summary>
            /// Each part is trimmed, so no separating space survives. For example, prefix "Imp",
            /// name " Login " and an empty suffix give "ImpLogin".
            /// </summary>
            public string AdjustTestSuitName(string name)
            {
                return string.Format("{0}{1}{2}",
                                     makeAddable(TestSuitsNamePrefix).Trim(),
                                     makeAddable(name).Trim(),
                                     makeAddable(TestSuitsNameSuffix).Trim());
            }

            public string AdjustTestCaseName(string name)
            {
                return string.Format("{0}{1}{2}",
                                     makeAddable(TestCasesNamePrefix).Trim(),
                                     makeAddable(name).Trim(),
                                     makeAddable(TestCasesNameSuffix).Trim());
            }

            /// <summary>
            /// Maps null to an empty string so the callers' Trim cannot fail on a missing part.
            /// </summary>
            private static string makeAddable(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }

                return text;
            }

            #endregion
        }

        #region coreProcess & fillWithTestSuits

        /// <summary>
        /// The sourceProject and destinationProject parameters are not read. The worker works on
        /// the current project and on the selected tree captured here. UpdateUI runs before and
        /// after RunWorkerAsync so the buttons reflect the busy state.
        /// </summary>
        private void coreProcess(Runtime.Code.BusinessObjects.Projects.Project sourceProject, Runtime.Code.BusinessObjects.Projects.Project destinationProject)
        {
            AsyncInformation information = new AsyncInformation()
                    {
                        Items = testUnitSelectControl.SelectedItems,
                        TestCasesNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
                        TestCasesNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
                        TestSuitsNamePrefix = testSuitsNamePrefixTextBox.Text.Trim(),
                        TestSuitsNameSuffix = testSuitsNameSuffixTextBox.Text.Trim(),
                    };

            UpdateUI();
            importBackgroundWorker.RunWorkerAsync(information);
            UpdateUI();
        }

        #endregion

        #region testSuitSelectControl_NeedUpdateUI

        /// <summary>
        /// CheckCount is stored in a decimal field and shown in the count label.
        /// </summary>
        private void testSuitSelectControl_NeedUpdateUI(object sender, EventArgs e)
        {
            _selectedItemsCount = testUnitSelectControl.CheckCount;
            UpdateUI();
            itemSelectedCountLabel.Text = String.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_testSuitSelectControlNeedUpdateUI_ItemsSelected, _selectedItemsCount);
        }

        #endregion

        #region projectFolderPathTextBox_TextChanged

        private void projectFolderPathTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        #endregion

        #region wizardControl_SelectedPageChanging

        /// <summary>
        /// Only the forward step from the folder page to the selection page opens the project. A
        /// failure cancels the navigation and is then rethrown, so it propagates out of the event
        /// instead of being swallowed.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == projectSelectionWizardPage &&
                e.Page == testSuitSelectionWizardPage)
            {
                try
                {
                    checkOpenProject();
                    testUnitSelectControl.Clear();
                }
                catch (Exception)
                {
                    e.Cancel = true;
                    throw;
                }
            }
        }

        #endregion

        #region wizardControl_SelectedPageChanged

        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.PrevPage == projectSelectionWizardPage &&
                e.Page == testSuitSelectionWizardPage)
            {
                // DoEvents and Sleep(0) let the newly shown page paint under the wait cursor
                // before the tree is filled from the source project.
                using (new WaitCursor(this, WaitCursorOption.CurrentFormOnly))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(0);
                    testUnitSelectControl.Initialize(_sourceProject);
                }
            }

            UpdateUI();
        }

        #endregion

        #region importBackgroundWorker_DoWork

        /// <summary>
        /// Runs on the worker thread. Every top-level selected node is imported under
        /// _parentTestUnit, and any exception ends the run and arrives in RunWorkerCompleted as
        /// e.Error.
        /// </summary>
        private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AsyncInformation infos = (AsyncInformation)e.Argument;

            foreach (var node in infos.Items.DirectChildren.Nodes)
            {
                doFillWithTestSuitsAndTestCases(infos, (BackgroundWorker)sender, _parentTestUnit, node);
            }
        }

        /// <summary>
        /// Depth-first import. Cancellation is checked at every node and raised as
        /// OperationCanceledException, which the completion handler treats like a cancel. Items
        /// cloned before that point are not removed here. Nodes with neither a unit nor a case are
        /// skipped together with their children.
        /// </summary>
        private static void doFillWithTestSuitsAndTestCases(AsyncInformation infos, BackgroundWorker bw, TestUnit parent, INode<TestUnitOrCaseOrVariantHolder> node)
        {
            if (bw.CancellationPending)
            {
                throw new OperationCanceledException();
            }

            if (node.Data.TestUnit != null)
            {
                var testUnit = node.Data.TestUnit;
                //// A test-unit may have test-cases AND test-units as direct children.
                bw.ReportProgress(0, string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestSuit,
                                       testUnit.Title));

                // Only the unit itself is cloned. Its children are walked below with the clone as
                // parent, so only descendants present in the selected tree are imported.
                var importedTestUnit = TestUnitCloneController.ShallowClone(
                    testUnit, Host.Current.CurrentProject, parent);

                if (infos.MustAdjustTestSuitName)
                {
                    importedTestUnit.Title = infos.AdjustTestSuitName(importedTestUnit.Title);
                    // The renamed title needs its own Store, because the clone was created with
                    // the original title.
                    importedTestUnit.Store();
                }

                foreach (var childNode in node.DirectChildren.Nodes)
                {
                    doFillWithTestSuitsAndTestCases(infos, bw, importedTestUnit, childNode);
                }
            }
            else if (node.Data.TestCase != null)
            {
                // A test case cannot be imported at the root. Initialize makes the tree require a
                // parent suite in that case.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                var testCase = node.Data.TestCase;
                bw.ReportProgress(0, string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestCase, testCase.Title));

                // Test cases are deep-cloned with all attributes materialized, and unlike units
                // they carry their content along.
                var importedTestCase = TestCaseCloneController.DeepClone(
                    testCase, Host.Current.CurrentProject, parent, AttributeMaterialization.All);

                if (infos.MustAdjustTestCaseName)
                {
                    importedTestCase.Title = infos.AdjustTestCaseName(importedTestCase.Title);
                    importedTestCase.Store();
                }
            }
        }

        #endregion

        #region importBackgroundWorker_ProgressChanged

        private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress text arrives through UserState. An empty text hides the status label.
            var progressText = e.UserState as string;
            if (string.IsNullOrEmpty(progressText))
            {
                statusLabel.Visible = false;
                statusLabel.Text = string.Empty;
            }
            else
            {
                statusLabel.Visible = true;
                statusLabel.Text = progressText;
            }
        }

        #endregion

        #region importBackgroundWorker_RunWorkerCompleted

        /// <summary>
        /// Cancellation may come as e.Cancelled or as the OperationCanceledException thrown by the
        /// worker; both close the form with Cancel. Other errors are kept in _exception for the
        /// detail buttons on the error page.
        /// </summary>
        private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || 
                e.Error is OperationCanceledException)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            if (e.Error != null)
            {
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
                return;
            }

            wizardControl.SelectedPage = successWizardPage;
            UpdateUI();
        }

        #endregion

        #region wizardControl_CancelButtonClick

        private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
        {
            // During the import the user must confirm. Yes blocks until the worker stops; No
            // cancels the event and resets DialogResult so the form stays open.
            if (wizardControl.SelectedPage == processingWizardPage)
            {
                DialogResult userConfirmation =
                    MyMessageBox.Show(new MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Resources.SR_ConfirmCancelCopying,
                        Caption = "QualityDesk",
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2,
                    });

                if (userConfirmation == DialogResult.Yes)
                {
                    checkStopBackgroundWorker();
                }
                else
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // On the success page Cancel is relabeled Close, so it ends the form with OK
                // instead.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else 
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            UpdateUI();
        }

        #endregion

        #region wizardControl_PrevClick

        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Back on the error page returns to the destination page, so the import can be started
            // again. The default navigation is suppressed.
            if (e.Page == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = destinationWizardPage;
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Shows the full trace of the stored worker error in a text window titled with the button
        /// caption.
        /// </summary>
        private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string detailedMessage = Logger.MakeTraceMessage(_exception);

            using (TextBoxForm form = new TextBoxForm())
            {
                form.Initialize(detailedMessage, detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the stored worker error in an object inspector.
        /// </summary>
        private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (ObjectInspectorForm objectInspectorForm = new ObjectInspectorForm(null, _exception))
            {
                objectInspectorForm.ShowDialog(this);
            }
        }

        #endregion

        private void testUnitSelectControl_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        #region Dispose

        /// <summary>
        /// Releases the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// The order of wizardControl.Pages sets the navigation order: folder, selection,
        /// destination, processing, error, success. The worker is set to report progress and
        /// support cancellation, which ReportProgress and CancelAsync need.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewImportTestCasesFromOtherProjectWizardForm));
            importBackgroundWorker = new BackgroundWorker();
            wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            projectSelectionWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            projectFolderPathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            optionsPopupMenu = new DevExpress.XtraBars.PopupMenu();
            detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            testSuitsNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            testSuitsNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            myLabelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            myLabelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            parentTestSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            testSuitSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
            itemSelectedCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            testUnitSelectControl = new SybeNix.Main.UI.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl();
            labelControl13 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((ISupportInitialize)wizardControl).BeginInit();
            wizardControl.SuspendLayout();
            projectSelectionWizardPage.SuspendLayout();
            ((ISupportInitialize)projectFolderPathTextBox.Properties).BeginInit();
            successWizardPage.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            processingWizardPage.SuspendLayout();
            ((ISupportInitialize)progressBarMarquee.Properties).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)optionsPopupMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
            destinationWizardPage.SuspendLayout();
            ((ISupportInitialize)testSuitsNameSuffixTextBox.Properties).BeginInit();
            ((ISupportInitialize)testSuitsNamePrefixTextBox.Properties).BeginInit();
            ((ISupportInitialize)testCasesNameSuffixTextBox.Properties).BeginInit();
            ((ISupportInitialize)testCasesNamePrefixTextBox.Properties).BeginInit();
            ((ISupportInitialize)parentTestSuitTextBox.Properties).BeginInit();
            testSuitSelectionWizardPage.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // importBackgroundWorker
            // 
            importBackgroundWorker.WorkerReportsProgress = true;
            importBackgroundWorker.WorkerSupportsCancellation = true;
            importBackgroundWorker.DoWork += importBackgroundWorker_DoWork;
            importBackgroundWorker.ProgressChanged += importBackgroundWorker_ProgressChanged;
            importBackgroundWorker.RunWorkerCompleted += importBackgroundWorker_RunWorkerCompleted;
            // 
            // wizardControl
            // 
            resources.ApplyResources(wizardControl, "wizardControl");
            wizardControl.Controls.Add(projectSelectionWizardPage);
            wizardControl.Controls.Add(successWizardPage);
            wizardControl.Controls.Add(processingWizardPage);
            wizardControl.Controls.Add(errorOccurredWizardPage);
            wizardControl.Controls.Add(destinationWizardPage);
            wizardControl.Controls.Add(testSuitSelectionWizardPage);
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[]
                                             {
                                                 projectSelectionWizardPage,
                                                 testSuitSelectionWizardPage,
                                                 destinationWizardPage,
                                                 processingWizardPage,
                                                 errorOccurredWizardPage,
                                                 successWizardPage
                                             });
            wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
            wizardControl.SelectedPageChanging += wizardControl_SelectedPageChanging;
            wizardControl.CancelClick += wizardControl_CancelButtonClick;
            wizardControl.NextClick += wizardControl_NextClick;
            wizardControl.PrevClick += wizardControl_PrevClick;
            wizardControl.CustomizeCommandButtons += wizardControl_CustomizeCommandButtons;
            // 
            // projectSelectionWizardPage
            // 
            resources.ApplyResources(projectSelectionWizardPage, "projectSelectionWizardPage");
            projectSelectionWizardPage.Controls.Add(buttonBrowseForFile);
            projectSelectionWizardPage.Controls.Add(projectFolderPathTextBox);
            projectSelectionWizardPage.Controls.Add(labelControl14);
            projectSelectionWizardPage.Name = "projectSelectionWizardPage";
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(buttonBrowseForFile, "buttonBrowseForFile");
            buttonBrowseForFile.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonBrowseForFile.Appearance.Font");
            buttonBrowseForFile.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonBrowseForFile.Appearance.GradientMode");
            buttonBrowseForFile.Appearance.Image = (System.Drawing.Image)resources.GetObject("buttonBrowseForFile.Appearance.Image");
            buttonBrowseForFile.Appearance.Options.UseFont = true;
            buttonBrowseForFile.Name = "buttonBrowseForFile";
            buttonBrowseForFile.WantDrawFocusRectangle = true;
            buttonBrowseForFile.Click += buttonBrowseForFile_Click;
            // 
            // projectFolderPathTextBox
            // 
            resources.ApplyResources(projectFolderPathTextBox, "projectFolderPathTextBox");
            projectFolderPathTextBox.CueText = null;
            projectFolderPathTextBox.Name = "projectFolderPathTextBox";
            projectFolderPathTextBox.Properties.AccessibleDescription = resources.GetString("projectFolderPathTextBox.Properties.AccessibleDescription");
            projectFolderPathTextBox.Properties.AccessibleName = resources.GetString("projectFolderPathTextBox.Properties.AccessibleName");
            projectFolderPathTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("projectFolderPathTextBox.Properties.Appearance.Font");
            projectFolderPathTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("projectFolderPathTextBox.Properties.Appearance.GradientMode");
            projectFolderPathTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("projectFolderPathTextBox.Properties.Appearance.Image");
            projectFolderPathTextBox.Properties.Appearance.Options.UseFont = true;
            projectFolderPathTextBox.Properties.NullValuePrompt = resources.GetString("projectFolderPathTextBox.Properties.NullValuePrompt");
            projectFolderPathTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("projectFolderPathTextBox.Properties.NullValuePromptShowForEmptyValue");
            projectFolderPathTextBox.Properties.ReadOnly = true;
            projectFolderPathTextBox.TextChanged += projectFolderPathTextBox_TextChanged;
            // 
            // labelControl14
            // 
            resources.ApplyResources(labelControl14, "labelControl14");
            labelControl14.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("labelControl14.Appearance.DisabledImage");
            labelControl14.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl14.Appearance.Font");
            labelControl14.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelControl14.Appearance.GradientMode");
            labelControl14.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("labelControl14.Appearance.HoverImage");
            labelControl14.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelControl14.Appearance.Image");
            labelControl14.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("labelControl14.Appearance.PressedImage");
            labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl14.Name = "labelControl14";
            // 
            // successWizardPage
            // 
            resources.ApplyResources(successWizardPage, "successWizardPage");
            successWizardPage.Controls.Add(pictureBox2);
            successWizardPage.Controls.Add(labelSuccessCount);
            successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.BackColor = System.Drawing.Color.Transparent;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(labelSuccessCount, "labelSuccessCount");
            labelSuccessCount.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.DisabledImage");
            labelSuccessCount.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelSuccessCount.Appearance.Font");
            labelSuccessCount.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelSuccessCount.Appearance.GradientMode");
            labelSuccessCount.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.HoverImage");
            labelSuccessCount.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.Image");
            labelSuccessCount.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.PressedImage");
            labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelSuccessCount.Name = "labelSuccessCount";
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(processingWizardPage, "processingWizardPage");
            processingWizardPage.Controls.Add(progressBarMarquee);
            processingWizardPage.Controls.Add(statusLabel);
            processingWizardPage.Name = "processingWizardPage";
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources(progressBarMarquee, "progressBarMarquee");
            progressBarMarquee.Name = "progressBarMarquee";
            progressBarMarquee.Properties.AccessibleDescription = resources.GetString("progressBarMarquee.Properties.AccessibleDescription");
            progressBarMarquee.Properties.AccessibleName = resources.GetString("progressBarMarquee.Properties.AccessibleName");
            progressBarMarquee.Properties.AutoHeight = (bool)resources.GetObject("progressBarMarquee.Properties.AutoHeight");
            // 
            // statusLabel
            // 
            resources.ApplyResources(statusLabel, "statusLabel");
            statusLabel.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.DisabledImage");
            statusLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("statusLabel.Appearance.Font");
            statusLabel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("statusLabel.Appearance.GradientMode");
            statusLabel.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.HoverImage");
            statusLabel.Appearance.Image = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.Image");
            statusLabel.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.PressedImage");
            statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            statusLabel.Name = "statusLabel";
            // 
            // errorOccurredWizardPage
            // 
            resources.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
            errorOccurredWizardPage.Controls.Add(pictureBox1);
            errorOccurredWizardPage.Controls.Add(optionsButton);
            errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
            errorOccurredWizardPage.Controls.Add(barDockControlLeft);
            errorOccurredWizardPage.Controls.Add(barDockControlRight);
            errorOccurredWizardPage.Controls.Add(barDockControlBottom);
            errorOccurredWizardPage.Controls.Add(barDockControlTop);
            errorOccurredWizardPage.Controls.Add(barDockControl3);
            errorOccurredWizardPage.Controls.Add(barDockControl4);
            errorOccurredWizardPage.Controls.Add(barDockControl2);
            errorOccurredWizardPage.Controls.Add(barDockControl1);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // optionsButton
            // 
            resources.ApplyResources(optionsButton, "optionsButton");
            optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("optionsButton.Appearance.Font");
            optionsButton.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("optionsButton.Appearance.GradientMode");
            optionsButton.Appearance.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Appearance.Image");
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
            optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
                                                           {
                                                               new DevExpress.XtraBars.LinkPersistInfo(detailedErrorsButton),
                                                               new DevExpress.XtraBars.LinkPersistInfo(underylingExceptionButton)
                                                           });
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(detailedErrorsButton, "detailedErrorsButton");
            detailedErrorsButton.Id = 0;
            detailedErrorsButton.ImageIndex = 1;
            detailedErrorsButton.Name = "detailedErrorsButton";
            detailedErrorsButton.ItemClick += detailedErrorsButton_ItemClick;
            // 
            // underylingExceptionButton
            // 
            resources.ApplyResources(underylingExceptionButton, "underylingExceptionButton");
            underylingExceptionButton.Id = 1;
            underylingExceptionButton.ImageIndex = 0;
            underylingExceptionButton.Name = "underylingExceptionButton";
            underylingExceptionButton.ItemClick += underylingExceptionButton_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControl1);
            barManager.DockControls.Add(barDockControl2);
            barManager.DockControls.Add(barDockControl3);
            barManager.DockControls.Add(barDockControl4);
            barManager.Form = errorOccurredWizardPage;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
                                          {
                                              detailedErrorsButton,
                                              underylingExceptionButton
                                          });
            barManager.MaxItemId = 5;
            // 
            // barDockControl1
            // 
            resources.ApplyResources(barDockControl1, "barDockControl1");
            barDockControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl1.Appearance.GradientMode");
            barDockControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl1.Appearance.Image");
            barDockControl1.CausesValidation = false;
            // 
            // barDockControl2
            // 
            resources.ApplyResources(barDockControl2, "barDockControl2");
            barDockControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl2.Appearance.GradientMode");
            barDockControl2.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl2.Appearance.Image");
            barDockControl2.CausesValidation = false;
            // 
            // barDockControl3
            // 
            resources.ApplyResources(barDockControl3, "barDockControl3");
            barDockControl3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl3.Appearance.GradientMode");
            barDockControl3.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl3.Appearance.Image");
            barDockControl3.CausesValidation = false;
            // 
            // barDockControl4
            // 
            resources.ApplyResources(barDockControl4, "barDockControl4");
            barDockControl4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl4.Appearance.GradientMode");
            barDockControl4.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl4.Appearance.Image");
            barDockControl4.CausesValidation = false;
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
            errorTextMemoEdit.CueText = null;
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
            errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
            errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font");
            errorTextMemoEdit.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode");
            errorTextMemoEdit.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image");
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlLeft.Appearance.GradientMode");
            barDockControlLeft.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlLeft.Appearance.Image");
            barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlRight.Appearance.GradientMode");
            barDockControlRight.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlRight.Appearance.Image");
            barDockControlRight.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlBottom.Appearance.GradientMode");
            barDockControlBottom.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlBottom.Appearance.Image");
            barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlTop.Appearance.GradientMode");
            barDockControlTop.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlTop.Appearance.Image");
            barDockControlTop.CausesValidation = false;
            // 
            // destinationWizardPage
            // 
            resources.ApplyResources(destinationWizardPage, "destinationWizardPage");
            destinationWizardPage.Controls.Add(testSuitsNameSuffixTextBox);
            destinationWizardPage.Controls.Add(testSuitsNamePrefixTextBox);
            destinationWizardPage.Controls.Add(testCasesNameSuffixTextBox);
            destinationWizardPage.Controls.Add(myLabelControl6);
            destinationWizardPage.Controls.Add(testCasesNamePrefixTextBox);
            destinationWizardPage.Controls.Add(myLabelControl5);
            destinationWizardPage.Controls.Add(parentTestSuitTextBox);
            destinationWizardPage.Controls.Add(myLabelControl1);
            destinationWizardPage.Controls.Add(myLabelControl2);
            destinationWizardPage.Controls.Add(myLabelControl3);
            destinationWizardPage.Controls.Add(myLabelControl4);
            destinationWizardPage.Name = "destinationWizardPage";
            // 
            // testSuitsNameSuffixTextBox
            // 
            resources.ApplyResources(testSuitsNameSuffixTextBox, "testSuitsNameSuffixTextBox");
            testSuitsNameSuffixTextBox.Bold = false;
            testSuitsNameSuffixTextBox.CueText = null;
            testSuitsNameSuffixTextBox.Name = "testSuitsNameSuffixTextBox";
            testSuitsNameSuffixTextBox.Properties.AccessibleDescription = resources.GetString("testSuitsNameSuffixTextBox.Properties.AccessibleDescription");
            testSuitsNameSuffixTextBox.Properties.AccessibleName = resources.GetString("testSuitsNameSuffixTextBox.Properties.AccessibleName");
            testSuitsNameSuffixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Appearance.Font");
            testSuitsNameSuffixTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Appearance.GradientMode");
            testSuitsNameSuffixTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Appearance.Image");
            testSuitsNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            testSuitsNameSuffixTextBox.Properties.AutoHeight = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.AutoHeight");
            testSuitsNameSuffixTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.AutoComplete");
            testSuitsNameSuffixTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.BeepOnError");
            testSuitsNameSuffixTextBox.Properties.Mask.EditMask = resources.GetString("testSuitsNameSuffixTextBox.Properties.Mask.EditMask");
            testSuitsNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank");
            testSuitsNameSuffixTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.MaskType");
            testSuitsNameSuffixTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.PlaceHolder");
            testSuitsNameSuffixTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.SaveLiteral");
            testSuitsNameSuffixTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.ShowPlaceHolders");
            testSuitsNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            testSuitsNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testSuitsNameSuffixTextBox.Properties.NullValuePrompt");
            testSuitsNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("testSuitsNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue");
            // 
            // testSuitsNamePrefixTextBox
            // 
            resources.ApplyResources(testSuitsNamePrefixTextBox, "testSuitsNamePrefixTextBox");
            testSuitsNamePrefixTextBox.Bold = false;
            testSuitsNamePrefixTextBox.CueText = null;
            testSuitsNamePrefixTextBox.Name = "testSuitsNamePrefixTextBox";
            testSuitsNamePrefixTextBox.Properties.AccessibleDescription = resources.GetString("testSuitsNamePrefixTextBox.Properties.AccessibleDescription");
            testSuitsNamePrefixTextBox.Properties.AccessibleName = resources.GetString("testSuitsNamePrefixTextBox.Properties.AccessibleName");
            testSuitsNamePrefixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Appearance.Font");
            testSuitsNamePrefixTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Appearance.GradientMode");
            testSuitsNamePrefixTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Appearance.Image");
            testSuitsNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            testSuitsNamePrefixTextBox.Properties.AutoHeight = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.AutoHeight");
            testSuitsNamePrefixTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.AutoComplete");
            testSuitsNamePrefixTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.BeepOnError");
            testSuitsNamePrefixTextBox.Properties.Mask.EditMask = resources.GetString("testSuitsNamePrefixTextBox.Properties.Mask.EditMask");
            testSuitsNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank");
            testSuitsNamePrefixTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.MaskType");
            testSuitsNamePrefixTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.PlaceHolder");
            testSuitsNamePrefixTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.SaveLiteral");
            testSuitsNamePrefixTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.ShowPlaceHolders");
            testSuitsNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            testSuitsNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testSuitsNamePrefixTextBox.Properties.NullValuePrompt");
            testSuitsNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("testSuitsNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue");
            // 
            // testCasesNameSuffixTextBox
            // 
            resources.ApplyResources(testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
            testCasesNameSuffixTextBox.Bold = false;
            testCasesNameSuffixTextBox.CueText = null;
            testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
            testCasesNameSuffixTextBox.Properties.AccessibleDescription = resources.GetString("testCasesNameSuffixTextBox.Properties.AccessibleDescription");
            testCasesNameSuffixTextBox.Properties.AccessibleName = resources.GetString("testCasesNameSuffixTextBox.Properties.AccessibleName");
            testCasesNameSuffixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Font");
            testCasesNameSuffixTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.GradientMode");
            testCasesNameSuffixTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Image");
            testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            testCasesNameSuffixTextBox.Properties.AutoHeight = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.AutoHeight");
            testCasesNameSuffixTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.AutoComplete");
            testCasesNameSuffixTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.BeepOnError");
            testCasesNameSuffixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNameSuffixTextBox.Properties.Mask.EditMask");
            testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank");
            testCasesNameSuffixTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.MaskType");
            testCasesNameSuffixTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.PlaceHolder");
            testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral");
            testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders");
            testCasesNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNameSuffixTextBox.Properties.NullValuePrompt");
            testCasesNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("testCasesNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue");
            // 
            // myLabelControl6
            // 
            resources.ApplyResources(myLabelControl6, "myLabelControl6");
            myLabelControl6.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl6.Appearance.DisabledImage");
            myLabelControl6.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl6.Appearance.Font");
            myLabelControl6.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl6.Appearance.GradientMode");
            myLabelControl6.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl6.Appearance.HoverImage");
            myLabelControl6.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl6.Appearance.Image");
            myLabelControl6.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl6.Appearance.PressedImage");
            myLabelControl6.Name = "myLabelControl6";
            // 
            // testCasesNamePrefixTextBox
            // 
            resources.ApplyResources(testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
            testCasesNamePrefixTextBox.Bold = false;
            testCasesNamePrefixTextBox.CueText = null;
            testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
            testCasesNamePrefixTextBox.Properties.AccessibleDescription = resources.GetString("testCasesNamePrefixTextBox.Properties.AccessibleDescription");
            testCasesNamePrefixTextBox.Properties.AccessibleName = resources.GetString("testCasesNamePrefixTextBox.Properties.AccessibleName");
            testCasesNamePrefixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Font");
            testCasesNamePrefixTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.GradientMode");
            testCasesNamePrefixTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Image");
            testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            testCasesNamePrefixTextBox.Properties.AutoHeight = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.AutoHeight");
            testCasesNamePrefixTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.AutoComplete");
            testCasesNamePrefixTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.BeepOnError");
            testCasesNamePrefixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNamePrefixTextBox.Properties.Mask.EditMask");
            testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank");
            testCasesNamePrefixTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.MaskType");
            testCasesNamePrefixTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.PlaceHolder");
            testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral");
            testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders");
            testCasesNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNamePrefixTextBox.Properties.NullValuePrompt");
            testCasesNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("testCasesNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue");
            // 
            // myLabelControl5
            // 
            resources.ApplyResources(myLabelControl5, "myLabelControl5");
            myLabelControl5.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl5.Appearance.DisabledImage");
            myLabelControl5.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl5.Appearance.Font");
            myLabelControl5.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl5.Appearance.GradientMode");
            myLabelControl5.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl5.Appearance.HoverImage");
            myLabelControl5.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl5.Appearance.Image");
            myLabelControl5.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl5.Appearance.PressedImage");
            myLabelControl5.Name = "myLabelControl5";
            // 
            // parentTestSuitTextBox
            // 
            resources.ApplyResources(parentTestSuitTextBox, "parentTestSuitTextBox");
            parentTestSuitTextBox.Bold = false;
            parentTestSuitTextBox.CueText = null;
            parentTestSuitTextBox.Name = "parentTestSuitTextBox";
            parentTestSuitTextBox.Properties.AccessibleDescription = resources.GetString("parentTestSuitTextBox.Properties.AccessibleDescription");
            parentTestSuitTextBox.Properties.AccessibleName = resources.GetString("parentTestSuitTextBox.Properties.AccessibleName");
            parentTestSuitTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Font");
            parentTestSuitTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("parentTestSuitTextBox.Properties.Appearance.GradientMode");
            parentTestSuitTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Image");
            parentTestSuitTextBox.Properties.Appearance.Options.UseFont = true;
            parentTestSuitTextBox.Properties.AutoHeight = (bool)resources.GetObject("parentTestSuitTextBox.Properties.AutoHeight");
            parentTestSuitTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("parentTestSuitTextBox.Properties.Mask.AutoComplete");
            parentTestSuitTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("parentTestSuitTextBox.Properties.Mask.BeepOnError");
            parentTestSuitTextBox.Properties.Mask.EditMask = resources.GetString("parentTestSuitTextBox.Properties.Mask.EditMask");
            parentTestSuitTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("parentTestSuitTextBox.Properties.Mask.IgnoreMaskBlank");
            parentTestSuitTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("parentTestSuitTextBox.Properties.Mask.MaskType");
            parentTestSuitTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("parentTestSuitTextBox.Properties.Mask.PlaceHolder");
            parentTestSuitTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("parentTestSuitTextBox.Properties.Mask.SaveLiteral");
            parentTestSuitTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("parentTestSuitTextBox.Properties.Mask.ShowPlaceHolders");
            parentTestSuitTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("parentTestSuitTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            parentTestSuitTextBox.Properties.NullValuePrompt = resources.GetString("parentTestSuitTextBox.Properties.NullValuePrompt");
            parentTestSuitTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("parentTestSuitTextBox.Properties.NullValuePromptShowForEmptyValue");
            parentTestSuitTextBox.Properties.ReadOnly = true;
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(myLabelControl1, "myLabelControl1");
            myLabelControl1.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.DisabledImage");
            myLabelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl1.Appearance.Font");
            myLabelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl1.Appearance.GradientMode");
            myLabelControl1.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.HoverImage");
            myLabelControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.Image");
            myLabelControl1.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.PressedImage");
            myLabelControl1.Name = "myLabelControl1";
            // 
            // myLabelControl2
            // 
            resources.ApplyResources(myLabelControl2, "myLabelControl2");
            myLabelControl2.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl2.Appearance.DisabledImage");
            myLabelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl2.Appearance.Font");
            myLabelControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl2.Appearance.GradientMode");
            myLabelControl2.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl2.Appearance.HoverImage");
            myLabelControl2.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl2.Appearance.Image");
            myLabelControl2.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl2.Appearance.PressedImage");
            myLabelControl2.Name = "myLabelControl2";
            // 
            // myLabelControl3
            // 
            resources.ApplyResources(myLabelControl3, "myLabelControl3");
            myLabelControl3.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl3.Appearance.DisabledImage");
            myLabelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl3.Appearance.Font");
            myLabelControl3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl3.Appearance.GradientMode");
            myLabelControl3.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl3.Appearance.HoverImage");
            myLabelControl3.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl3.Appearance.Image");
            myLabelControl3.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl3.Appearance.PressedImage");
            myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl4
            // 
            resources.ApplyResources(myLabelControl4, "myLabelControl4");
            myLabelControl4.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("myLabelControl4.Appearance.DisabledImage");
            myLabelControl4.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl4.Appearance.Font");
            myLabelControl4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl4.Appearance.GradientMode");
            myLabelControl4.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("myLabelControl4.Appearance.HoverImage");
            myLabelControl4.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl4.Appearance.Image");
            myLabelControl4.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("myLabelControl4.Appearance.PressedImage");
            myLabelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            myLabelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myLabelControl4.Name = "myLabelControl4";
            // 
            // testSuitSelectionWizardPage
            // 
            resources.ApplyResources(testSuitSelectionWizardPage, "testSuitSelectionWizardPage");
            testSuitSelectionWizardPage.Controls.Add(itemSelectedCountLabel);
            testSuitSelectionWizardPage.Controls.Add(testUnitSelectControl);
            testSuitSelectionWizardPage.Controls.Add(labelControl13);
            testSuitSelectionWizardPage.Name = "testSuitSelectionWizardPage";
            // 
            // itemSelectedCountLabel
            // 
            resources.ApplyResources(itemSelectedCountLabel, "itemSelectedCountLabel");
            itemSelectedCountLabel.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("itemSelectedCountLabel.Appearance.DisabledImage");
            itemSelectedCountLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("itemSelectedCountLabel.Appearance.Font");
            itemSelectedCountLabel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("itemSelectedCountLabel.Appearance.GradientMode");
            itemSelectedCountLabel.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("itemSelectedCountLabel.Appearance.HoverImage");
            itemSelectedCountLabel.Appearance.Image = (System.Drawing.Image)resources.GetObject("itemSelectedCountLabel.Appearance.Image");
            itemSelectedCountLabel.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("itemSelectedCountLabel.Appearance.PressedImage");
            itemSelectedCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            itemSelectedCountLabel.Name = "itemSelectedCountLabel";
            // 
            // testUnitSelectControl
            // 
            resources.ApplyResources(testUnitSelectControl, "testUnitSelectControl");
            testUnitSelectControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("testUnitSelectControl.Appearance.Font");
            testUnitSelectControl.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("testUnitSelectControl.Appearance.GradientMode");
            testUnitSelectControl.Appearance.Image = (System.Drawing.Image)resources.GetObject("testUnitSelectControl.Appearance.Image");
            testUnitSelectControl.Appearance.Options.UseFont = true;
            testUnitSelectControl.Name = "testUnitSelectControl";
            testUnitSelectControl.SelectionChanged += testUnitSelectControl_SelectionChanged;
            // 
            // labelControl13
            // 
            resources.ApplyResources(labelControl13, "labelControl13");
            labelControl13.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("labelControl13.Appearance.DisabledImage");
            labelControl13.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl13.Appearance.Font");
            labelControl13.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelControl13.Appearance.GradientMode");
            labelControl13.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("labelControl13.Appearance.HoverImage");
            labelControl13.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelControl13.Appearance.Image");
            labelControl13.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("labelControl13.Appearance.PressedImage");
            labelControl13.Name = "labelControl13";
            // 
            // panelControl1
            // 
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panelControl1.Appearance.GradientMode");
            panelControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("panelControl1.Appearance.Image");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(wizardControl);
            panelControl1.Name = "panelControl1";
            // 
            // NewImportTestCasesFromOtherProjectWizardForm
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("NewImportTestCasesFromOtherProjectWizardForm.Appearance.Font");
            Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("NewImportTestCasesFromOtherProjectWizardForm.Appearance.GradientMode");
            Appearance.Image = (System.Drawing.Image)resources.GetObject("NewImportTestCasesFromOtherProjectWizardForm.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewImportTestCasesFromOtherProjectWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += ImportTestCasesFromOtherProjectWizardForm_FormClosing;
            Load += ImportTestCasesFromOtherProjectWizardForm_Load;
            ((ISupportInitialize)wizardControl).EndInit();
            wizardControl.ResumeLayout(false);
            projectSelectionWizardPage.ResumeLayout(false);
            projectSelectionWizardPage.PerformLayout();
            ((ISupportInitialize)projectFolderPathTextBox.Properties).EndInit();
            successWizardPage.ResumeLayout(false);
            successWizardPage.PerformLayout();
            ((ISupportInitialize)pictureBox2).EndInit();
            processingWizardPage.ResumeLayout(false);
            ((ISupportInitialize)progressBarMarquee.Properties).EndInit();
            errorOccurredWizardPage.ResumeLayout(false);
            errorOccurredWizardPage.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)optionsPopupMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
            destinationWizardPage.ResumeLayout(false);
            destinationWizardPage.PerformLayout();
            ((ISupportInitialize)testSuitsNameSuffixTextBox.Properties).EndInit();
            ((ISupportInitialize)testSuitsNamePrefixTextBox.Properties).EndInit();
            ((ISupportInitialize)testCasesNameSuffixTextBox.Properties).EndInit();
            ((ISupportInitialize)testCasesNamePrefixTextBox.Properties).EndInit();
            ((ISupportInitialize)parentTestSuitTextBox.Properties).EndInit();
            testSuitSelectionWizardPage.ResumeLayout(false);
            testSuitSelectionWizardPage.PerformLayout();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Fields

        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTestSuitTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
        private SybeNix.Main.UI.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl testUnitSelectControl;
        private DevExpress.XtraWizard.WelcomeWizardPage projectSelectionWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit projectFolderPathTextBox;


        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl itemSelectedCountLabel;
        private DevExpress.XtraWizard.WizardPage testSuitSelectionWizardPage;
        /// <summary>
        /// Last error reported by the worker, read by both detail buttons on the error page.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Trimmed folder of the currently opened source project; empty until one has been opened
        /// successfully.
        /// </summary>
        private string _lastProjectFolderPath;
        /// <summary>
        /// Opened source project; closed and nulled by checkCloseSourceProject.
        /// </summary>
        private Runtime.Code.BusinessObjects.Projects.Project _sourceProject;
        

        
        
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private DevExpress.XtraWizard.WizardPage destinationWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitsNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitsNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
        private DevExpress.XtraWizard.WizardPage processingWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private BackgroundWorker importBackgroundWorker;
        /// <summary>
        /// Number of checked items in the tree; Next on the selection page requires it to be above
        /// zero.
        /// </summary>
        private decimal _selectedItemsCount;
        /// <summary>
        /// Destination parent set by Initialize; null or empty means the root.
        /// </summary>
        private TestUnit _parentTestUnit;
        private System.ComponentModel.IContainer components;
        
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        #endregion

    }
}
