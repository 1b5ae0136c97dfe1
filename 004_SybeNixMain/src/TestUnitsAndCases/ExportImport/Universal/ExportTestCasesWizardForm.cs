/*
 * Runs a wizard dialog that exports test cases to a file. The user picks columns, one output
 * format and a destination path; the export then runs on a BackgroundWorker, and the wizard ends
 * on a success or error page. UpdateUI recomputes the button states for the current page and is
 * called after almost every user action, but it does nothing while _isDuringLoad is set, so Load
 * can fill lists and restore saved settings without intermediate updates. The chosen format
 * decides the destination file extension. The worker passes its result back through the
 * _importerResult field, which the completion handler reads on the UI thread.
 */
using DevExpress.XtraWizard;
using System;
using SybeNix.Main.Helper;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
	/// <summary>
	/// Overrides the UpdateUI, PersistState, RestoreState and InitiallyFillLists hooks of
	/// ExtendedFormBase, and each override calls the base version first.
	/// </summary>
	public class ExportTestCasesWizardForm : Helper.Base.ExtendedFormBase
    {
        public ExportTestCasesWizardForm()
        {
            // Both sets start empty, so every page counts as uninitialized until its first
            // display.
            _inializedPagesAfterDisplay = new System.Collections.Generic.HashSet<BaseWizardPage>();
            _inializedPagesBeforeDisplay = new System.Collections.Generic.HashSet<BaseWizardPage>();
            InitializeComponent();
            // DesignMode is false at run time, so the wizard caption is cleared only in the
            // running dialog and not in the designer.
            if (!DesignMode)
            {
                wizardControl.Text = string.Empty;
            }
        }

        /// <summary>
        /// Holds the pages whose after-display hook has run. Removing a page here makes the hook
        /// run again on its next display.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<BaseWizardPage> _inializedPagesAfterDisplay;

        /// <summary>
        /// Holds only the pages whose before-display hook returned true. A page whose hook failed
        /// is tried again on the next page change.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<BaseWizardPage> _inializedPagesBeforeDisplay;

        /// <summary>
        /// Holds the worker's failure for the two error-page menu items, and stays null until an
        /// export fails.
        /// </summary>
        private System.Exception _exception;

        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread only when the worker
        /// completed without an error.
        /// </summary>
        private TestCaseUniversalExportResult _importerResult;

        /// <summary>
        /// True only inside the Load handler; it suppresses UpdateUI and the path extension rewrite
        /// while controls are being filled and restored.
        /// </summary>
        private bool _isDuringLoad;

        /// <summary>
        /// Set by one Initialize overload and passed into the export information unchanged; it
        /// stays null if that overload is never called.
        /// </summary>
        private Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit _parentTestUnit;

        private Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCase _testCase;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private WelcomeWizardPage columnSelectWizardPage;
        private WizardPage exportFormatWizardPage;
        private CompletionWizardPage successWizardPage;
        private WizardPage destinationFileWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDecorateSimpleAutomatically;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit destinationFileTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit openFolderAfterGeneratingCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit openFileAfterGeneratingCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowse;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit exportFormatXlsCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit exportFormatXmlCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit exportFormatXlsxCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit exportFormatCsvCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton selectAllLanguagesToExportButton;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton invertLanguagesToExportButton;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton selectNoLanguagesToExportButton;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl columnsToExportCheckListBox;
        private WizardPage progressWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private WizardPage errorOccurredWizardPage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarManager barManager;
        private System.ComponentModel.BackgroundWorker progressBackgroundWorker;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underlyingExceptionButton;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl pleaseWaitFinishLabel;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;

        /// <summary>
        /// Must be called before the user presses Start, because the value is read only when
        /// buildInfos runs.
        /// </summary>
        public void Initialize(Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCase testCase)
        {
            _testCase = testCase;
        }

        public void Initialize(Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit parentTestUnit)
        {
            _parentTestUnit = parentTestUnit;
        }

        /// <summary>
        /// Each nullable flag means "leave the page's setting as it is" while null, so a branch
        /// only touches the buttons it sets.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            if (!_isDuringLoad)
            {
                bool? allowNextPage;
                allowNextPage = default(bool?);
                bool? allowBackPage;
                allowBackPage = default(bool?);
                bool? allowCancel;
                allowCancel = default(bool?);
                if (wizardControl.SelectedPage == columnSelectWizardPage)
                {
                    // Example: with 5 items all checked, invert and select-none are enabled,
                    // select-all is disabled, and Next is allowed.
                    invertLanguagesToExportButton.Enabled = columnsToExportCheckListBox.Items.Count > 0;
                    selectNoLanguagesToExportButton.Enabled = columnsToExportCheckListBox.CheckedItems.Count > 0;
                    selectAllLanguagesToExportButton.Enabled = columnsToExportCheckListBox.Items.Count > 0 && columnsToExportCheckListBox.CheckedItems.Count < columnsToExportCheckListBox.Items.Count;
                    // This page writes AllowNext directly instead of going through allowNextPage,
                    // so the null check below leaves it alone.
                    wizardControl.SelectedPage.AllowNext = columnsToExportCheckListBox.CheckedItems.Count > 0;
                }
                else if (wizardControl.SelectedPage == exportFormatWizardPage)
                {
                }
                else if (wizardControl.SelectedPage == destinationFileWizardPage)
                {
                    // Only the folder must exist: for a path of C:\out\tests.xlsx, C:\out is
                    // checked. A bare file name such as tests.xlsx gives an empty directory name,
                    // Directory.Exists returns false, and Start stays disabled.
                    allowNextPage = !string.IsNullOrEmpty(destinationFileTextEdit.Text) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(destinationFileTextEdit.Text));
                }
                else if (wizardControl.SelectedPage == progressWizardPage)
                {
                    // While the export runs the page offers no Next, and Back is set as allowed.
                    allowNextPage = false;
                    allowBackPage = true;
                }
                else if (wizardControl.SelectedPage == errorOccurredWizardPage || wizardControl.SelectedPage == successWizardPage)
                {
                }
                else
                {
                    // Every page must have a branch here. A new page must also be added to the
                    // same chain in the button, before-display and after-display methods, or they
                    // throw.
                    throw new Exception();
                }
                
                if (allowCancel != null)
                {
                    wizardControl.SelectedPage.AllowCancel = allowCancel.Value;
                }
                if (allowNextPage != null)
                {
                    wizardControl.SelectedPage.AllowNext = allowNextPage.Value;
                }
                if (allowBackPage != null)
                {
                    wizardControl.SelectedPage.AllowBack = allowBackPage.Value;
                }
            }
        }

        /// <summary>
        /// The Finish button is hidden on every page; the wizard ends through the Cancel button,
        /// closing the form, or automatic closing after a successful export.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;
            if (wizardControl.SelectedPage == columnSelectWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == exportFormatWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == destinationFileWizardPage)
            {
                // This Next button starts the export, because NextClick intercepts it on this
                // page.
                e.NextButton.Text = Properties.Resources.SR_Start;
            }
            else if (wizardControl.SelectedPage == progressWizardPage)
            {
                // Only Cancel stays visible during the export, and CancelClick turns it into a
                // confirmation prompt.
                e.FinishButton.Visible = false;
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // On success the Cancel button is relabelled Close, and CancelClick treats it as
                // an OK result.
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Properties.Resources.SR_Close;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// A false result makes SelectedPageChanging cancel the page change. As written, every
        /// listed page returns true and any other page throws.
        /// </summary>
        private bool initializeWizardPageBeforeDisplay(BaseWizardPage wizardPage)
        {
            if (wizardPage == columnSelectWizardPage)
            {
            }
            else if (wizardPage == exportFormatWizardPage)
            {
            }
            else if (wizardPage == destinationFileWizardPage)
            {
            }
            else if (wizardPage == progressWizardPage)
            {
            }
            else if (wizardPage == errorOccurredWizardPage)
            {
            }
            else if (wizardPage == successWizardPage)
            {
            }
            else
            {
                throw new Exception();
            }
            
            return true;
        }

        /// <summary>
        /// Runs after a page is shown, at most once per page, and its outcome is not checked.
        /// </summary>
        private void initializeWizardPageAfterDisplay(BaseWizardPage wizardPage)
        {
            if (wizardPage == columnSelectWizardPage)
            {
            }
            else if (wizardPage == exportFormatWizardPage)
            {
            }
            else if (wizardPage == destinationFileWizardPage)
            {
            }
            else if (wizardPage == progressWizardPage)
            {
            }
            else if (wizardPage == errorOccurredWizardPage)
            {
            }
            else if (wizardPage == successWizardPage)
            {
            }
            else
            {
                throw new Exception();
            }
            
        }

        /// <summary>
        /// Each setting is saved under a fixed key, and RestoreState reads the same keys, so a key
        /// changed here must be changed there too.
        /// </summary>
        protected override void PersistState()
        {
            base.PersistState();
            columnsToExportCheckListBox.PersistSettingsByName(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.Storage, "exportTestCasesWizardForm.columnsToExportCheckListBox");
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.exportFormatXlsCheckEdit.Checked", exportFormatXlsCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.exportFormatXlsxCheckEdit.Checked", exportFormatXlsxCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.exportFormatXmlCheckEdit.Checked", exportFormatXmlCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.exportFormatCsvCheckEdit.Checked", exportFormatCsvCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.openFileAfterGeneratingCheckEdit.Checked", openFileAfterGeneratingCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.openFolderAfterGeneratingCheckEdit.Checked", openFolderAfterGeneratingCheckEdit.Checked);
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.destinationFilePathTextEdit.Text", destinationFileTextEdit.Text);
        }

        /// <summary>
        /// Each control's current value is passed as the default, so a key that was never saved
        /// leaves the control as it is.
        /// </summary>
        protected override bool RestoreState()
        {
            bool returnValue = base.RestoreState();
            columnsToExportCheckListBox.RestoreSettingsByName(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.Storage, "exportTestCasesWizardForm.columnsToExportCheckListBox");
            // The four format edits share radio group 0, so checking one during this sequence
            // clears the others in the group.
            exportFormatXlsCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.exportFormatXlsCheckEdit.Checked", exportFormatXlsCheckEdit.Checked));
            exportFormatXlsxCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.exportFormatXlsxCheckEdit.Checked", exportFormatXlsxCheckEdit.Checked));
            exportFormatXmlCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.exportFormatXmlCheckEdit.Checked", exportFormatXmlCheckEdit.Checked));
            exportFormatCsvCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.exportFormatCsvCheckEdit.Checked", exportFormatCsvCheckEdit.Checked));
            openFileAfterGeneratingCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.openFileAfterGeneratingCheckEdit.Checked", openFileAfterGeneratingCheckEdit.Checked));
            openFolderAfterGeneratingCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.openFolderAfterGeneratingCheckEdit.Checked", openFolderAfterGeneratingCheckEdit.Checked));
            // A restored path replaces the default path that Load set just before.
            destinationFileTextEdit.Text = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToString(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.destinationFilePathTextEdit.Text", destinationFileTextEdit.Text));
            return returnValue;
        }

        /// <summary>
        /// While Load runs, the extension rewrite is skipped because _isDuringLoad is set; Load
        /// repeats it after clearing the flag.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            refillColumnsToExport();
            changeDestinationFilePathExtension();
        }

        /// <summary>
        /// The order matters: lists are filled, a default path is set, saved settings override
        /// both, and only then is the UI refreshed and the extension aligned.
        /// </summary>
        private void ExportTestCasesWizardForm_Load(object sender, EventArgs e)
        {
            _isDuringLoad = true;
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            // Called with null arguments to put the default folder and file name in place, so a
            // first run with no saved path still has a usable destination.
            buttonDecorateSimpleAutomatically_Click(null, null);
            RestoreState();
            // The flag is cleared before these calls because both UpdateUI and the extension
            // rewrite do nothing while it is set.
            _isDuringLoad = false;
            UpdateUI();
            // Aligns a restored path with the restored format, so a saved C:\out\x.csv with XLSX
            // selected becomes C:\out\x.xlsx.
            changeDestinationFilePathExtension();
        }

        private void ExportTestCasesWizardForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A user close during a running export is refused, so the only user exit while busy is
            // the confirmed Cancel button.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && progressBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            // Any other close reason first waits for the worker to stop, then saves settings.
            checkStopBackgroundWorker();
            PersistState();
        }

        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // The after-display hook runs once per page before the buttons are recomputed for the
            // new page.
            checkInitializeWizardPageAfterDisplay(e.Page);
            UpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            // Cancelling here keeps the wizard on the current page when the target page fails its
            // before-display hook.
            if (!checkInitializeWizardPageBeforeDisplay(e.Page))
            {
                e.Cancel = true;
            }
            UpdateUI();
        }

        /// <summary>
        /// Forces the before-display hook to run again the next time this page is about to be
        /// shown.
        /// </summary>
        private void markWizardPageBeforeDisplayPageAsUnitialized(BaseWizardPage wizardPage)
        {
            _inializedPagesBeforeDisplay.Remove(wizardPage);
        }

        /// <summary>
        /// Forces the after-display hook to run again the next time this page is shown.
        /// </summary>
        private void markWizardPageAfterDisplayPageAsUnitialized(BaseWizardPage wizardPage)
        {
            _inializedPagesAfterDisplay.Remove(wizardPage);
        }

        /// <summary>
        /// Only a successful initialization is recorded, so a failing page is attempted again on
        /// every later navigation to it.
        /// </summary>
        private bool checkInitializeWizardPageBeforeDisplay(BaseWizardPage wizardPage)
        {
            if (!_inializedPagesBeforeDisplay.Contains(wizardPage))
            {
                bool success = initializeWizardPageBeforeDisplay(wizardPage);
                if (success)
                {
                    _inializedPagesBeforeDisplay.Add(wizardPage);
                }
                return success;
            }
            return true;
        }

        /// <summary>
        /// The page is recorded whatever the hook did, because the hook reports no result.
        /// </summary>
        private void checkInitializeWizardPageAfterDisplay(BaseWizardPage wizardPage)
        {
            if (!_inializedPagesAfterDisplay.Contains(wizardPage))
            {
                initializeWizardPageAfterDisplay(wizardPage);
                _inializedPagesAfterDisplay.Add(wizardPage);
            }
        }

        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Handled stops the wizard's own navigation. The progress page is selected before
            // process runs, so the buttons are already hidden when the worker starts; other pages
            // use the normal page order.
            if (e.Page == destinationFileWizardPage)
            {
                e.Handled = true;
                wizardControl.SelectedPage = progressWizardPage;
                process();
            }
        }

        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // In page order Back from the error page would reach the progress page, so it jumps to
            // the destination page instead, where the user can change the path and press Start
            // again.
            if (e.Page == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = destinationFileWizardPage;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs the first page's before-display hook when the form appears; its result is ignored
        /// here.
        /// </summary>
        private void ExportTestCasesWizardForm_Shown(object sender, EventArgs e)
        {
            checkInitializeWizardPageBeforeDisplay(columnSelectWizardPage);
        }

        /// <summary>
        /// The export information is read from controls on the UI thread before the worker starts,
        /// because the worker thread only sees the argument passed to RunWorkerAsync.
        /// </summary>
        private void process()
        {
            var info = buildInfos();
            progressBackgroundWorker.RunWorkerAsync(info);
            UpdateUI();
        }

        /// <summary>
        /// The extension is corrected first, so ExportFilePath always ends with the extension of
        /// the mode passed alongside it.
        /// </summary>
        private TestCaseUniversalExportInformation buildInfos()
        {
            changeDestinationFilePathExtension();
            return new TestCaseUniversalExportInformation
            {
                SybeNixProject = AppHost.MainHost.Current.CurrentProject,
                ParentTestUnit = _parentTestUnit,
                TestCase = _testCase,
                Columns = getColumns(),
                ExportFilePath = destinationFileTextEdit.Text.Trim(),
                ExportMode = getExportMode()
            };
        }

        /// <summary>
        /// Lists the export column enum values in declaration order, checks each one, and leaves
        /// out columns that the current project's settings switch off. RestoreState may later
        /// change which items are checked.
        /// </summary>
        private void refillColumnsToExport()
        {
            columnsToExportCheckListBox.Items.Clear();
            var attributesEnabled = AppHost.MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled;
            var quickTestCasesAllowed = AppHost.MainHost.Current.CurrentProject.Settings.SettingsQuickStyles.AllowQuickTestCases;
            foreach (var enumValue in Enum.GetValues(typeof(TestCaseUniversalExportColumn)))
            {
                var column = (TestCaseUniversalExportColumn)enumValue;
                // Because && binds tighter than ||, this skips Attributes when attributes are
                // disabled, or QuickRows when quick test cases are not allowed.
                if (column == TestCaseUniversalExportColumn.Attributes && !attributesEnabled ||
		    column == TestCaseUniversalExportColumn.QuickRows && !quickTestCasesAllowed)
                {
                    continue;
                }

                // Each item pairs the enum description shown to the user with the enum value that
                // getColumns reads back as Item2.
                var itemIndex = columnsToExportCheckListBox.Items.Add(new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, TestCaseUniversalExportColumn>(Ralvenor.VoyagerLibrary.Tools.StringHelper.GetEnumDescription(column, true), column));
                columnsToExportCheckListBox.SetItemChecked(itemIndex, true);
            }
        }

        /// <summary>
        /// Returns the first checked format in the order XLS, XLSX, XML, CSV. If none is checked it
        /// throws, and so do getFileExtension and every method that calls it.
        /// </summary>
        private TestCaseUniversalExportMode getExportMode()
        {
            if (exportFormatXlsCheckEdit.Checked)
            {
                return TestCaseUniversalExportMode.Xls;
            }
            else if (exportFormatXlsxCheckEdit.Checked)
            {
                return TestCaseUniversalExportMode.Xlsx;
            }
            else if (exportFormatXmlCheckEdit.Checked)
            {
                return TestCaseUniversalExportMode.Xml;
            }
            else if (exportFormatCsvCheckEdit.Checked)
            {
                return TestCaseUniversalExportMode.Csv;
            }
            else
            {
                throw new Exception();
            }
        }

        private string getFileExtension()
        {
            switch (getExportMode())
            {
                case TestCaseUniversalExportMode.Xls:
                    return ".xls";
                case TestCaseUniversalExportMode.Xlsx:
                    return ".xlsx";
                case TestCaseUniversalExportMode.Xml:
                    return ".xml";
                case TestCaseUniversalExportMode.Csv:
                    return ".csv";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// For XLSX this gives ".xlsx|*.xlsx", which uses the extension both as the display text
        /// and as the file pattern.
        /// </summary>
        private string getFileExtensionFilter()
        {
            return string.Format("{0}|*{0}", getFileExtension());
        }

        /// <summary>
        /// Returns the enum values of the checked items in list order. An empty array results if
        /// nothing is checked, which the column page prevents by disabling Next.
        /// </summary>
        private TestCaseUniversalExportColumn[] getColumns()
        {
            var returnValue = new System.Collections.Generic.List<TestCaseUniversalExportColumn>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedItem in columnsToExportCheckListBox.CheckedItems)
            {
                var language = (Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, TestCaseUniversalExportColumn>)checkedItem.Value;
                returnValue.Add(language.Item2);
            }
            return returnValue.ToArray();
        }

        /// <summary>
        /// Runs on the worker thread. The cancel callback returns BreakImmediately once CancelAsync
        /// has set CancellationPending, and any exception thrown by Export reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void progressBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var information = (TestCaseUniversalExportInformation)e.Argument;
            var importer = new TestCaseUniversalExporter();
            _importerResult = importer.Export(new Ralvenor.VoyagerLibrary.Common.IO.Cancelable(_ => progressBackgroundWorker.CancellationPending ? Ralvenor.VoyagerLibrary.Common.IO.CancelMode.BreakImmediately : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Continue), information);
        }

        private void progressBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // A null, empty or non-string user state hides the status line instead of showing an
            // empty label.
            var updateText = e.UserState as string;
            if (string.IsNullOrEmpty(updateText))
            {
                statusLabel.Visible = false;
                statusLabel.Text = string.Empty;
            }
            else
            {
                statusLabel.Visible = true;
                statusLabel.Text = updateText;
            }
        }

        private void progressBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancellation counts the same whether the worker reports it or the exporter throws
            // OperationCanceledException: the dialog closes with a Cancel result.
            if (e.Cancelled || e.Error is OperationCanceledException)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                // The exception is kept for the detailed-errors and inspector menu items, and its
                // message goes on the error page.
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
            }
            else
            {
                // Fills the {ItemCount} placeholder in the label's resource text using invariant
                // culture, so 1234 exported test cases appear as 1234 with no group separator.
                labelSuccessCount.Text = labelSuccessCount.Text.Replace("{ItemCount}", _importerResult.NumberOfExportedTestCases.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wizardControl.SelectedPage = successWizardPage;
                if (openFolderAfterGeneratingCheckEdit.Checked || openFileAfterGeneratingCheckEdit.Checked)
                {
                    pleaseWaitFinishLabel.Visible = true;
                    // Refresh re-reads the file system, so Exists reflects the file the export
                    // just wrote rather than the FileInfo's earlier state.
                    _importerResult.ExportedToFilePath.Refresh();
                    if (openFileAfterGeneratingCheckEdit.Checked && _importerResult.ExportedToFilePath.Exists)
                    {
                        // Process.Start on a document path opens it with the application
                        // associated with its extension.
                        System.Diagnostics.Process.Start(_importerResult.ExportedToFilePath.FullName);
                    }
                    if (openFolderAfterGeneratingCheckEdit.Checked && _importerResult.ExportedToFilePath.Directory != null && _importerResult.ExportedToFilePath.Directory.Exists)
                    {
                        System.Diagnostics.Process.Start(_importerResult.ExportedToFilePath.Directory.FullName);
                    }
                    // When either open option is checked the dialog closes itself with OK;
                    // otherwise it stays on the success page until the user presses Close.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    pleaseWaitFinishLabel.Visible = false;
                }
            }
            UpdateUI();
        }

        private void wizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // During the export, Cancel asks for confirmation, and No is the default button. Yes
            // waits for the worker to stop. No cancels the click and resets DialogResult to None
            // so the form stays open.
            if (wizardControl.SelectedPage == progressWizardPage)
            {
                if (ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation { Owner = this, Text = Properties.Resources.SR_ConfirmCancelCopying, Caption = string.Format("SybeNix Management {0}", AppVersion.AppVersionInfo.Version.Major), Buttons = System.Windows.Forms.MessageBoxButtons.YesNo, Icon = System.Windows.Forms.MessageBoxIcon.Question, DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2 }) == System.Windows.Forms.DialogResult.Yes)
                {
                    checkStopBackgroundWorker();
                }
                else
                {
                    e.Cancel = true;
                    DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // The click is cancelled and the form is closed with OK, so pressing Close on the
                // success page is not reported as a cancellation.
                e.Cancel = true;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                // On the input and error pages, Cancel closes the dialog with a Cancel result.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            UpdateUI();
        }

        /// <summary>
        /// Requests cancellation, then polls every 200 ms while pumping messages until the worker
        /// is no longer busy. The worker's completion is delivered on the UI thread, so without
        /// DoEvents IsBusy would not turn false and the loop would not end. RunWorkerCompleted can
        /// therefore run inside this loop. CancelAsync requires WorkerSupportsCancellation, which
        /// InitializeComponent sets.
        /// </summary>
        private void checkStopBackgroundWorker()
        {
            if (progressBackgroundWorker.IsBusy)
            {
                progressBackgroundWorker.CancelAsync();
                while (progressBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Shows the full trace text of the stored exception in a text dialog, using the menu
        /// item's caption as its title.
        /// </summary>
        private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var completeText = Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(_exception);
            using (var form = new Helper.TextBoxForm())
            {
                form.Initialize(completeText, detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the stored exception in an object inspector dialog so its properties and inner
        /// exceptions can be browsed.
        /// </summary>
        private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var form = new Helper.ObjectInspectorForm(null, _exception))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Checks every column, then refreshes the buttons once after the loop.
        /// </summary>
        private void selectAllLanguagesToExportButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < columnsToExportCheckListBox.Items.Count; i++)
            {
                columnsToExportCheckListBox.SetItemChecked(i, true);
            }
            UpdateUI();
        }

        /// <summary>
        /// Unchecks every column; afterwards UpdateUI disables Next on the column page until at
        /// least one column is checked again.
        /// </summary>
        private void selectNoLanguagesToExportButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < columnsToExportCheckListBox.Items.Count; i++)
            {
                columnsToExportCheckListBox.SetItemChecked(i, false);
            }
            UpdateUI();
        }

        /// <summary>
        /// Flips each item, so with 3 of 5 items checked, 2 are checked afterwards.
        /// </summary>
        private void invertLanguagesToExportButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < columnsToExportCheckListBox.Items.Count; i++)
            {
                columnsToExportCheckListBox.SetItemChecked(i, !columnsToExportCheckListBox.GetItemChecked(i));
            }
            UpdateUI();
        }

        /// <summary>
        /// All four format handlers refresh the buttons and rewrite the path extension so the
        /// destination file always follows the selected format.
        /// </summary>
        private void exportFormatXlsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            changeDestinationFilePathExtension();
        }

        private void exportFormatXlsxCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            changeDestinationFilePathExtension();
        }

        private void exportFormatXmlCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            changeDestinationFilePathExtension();
        }

        private void exportFormatCsvCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            changeDestinationFilePathExtension();
        }

        /// <summary>
        /// Replaces or appends the extension of the trimmed path: C:\out\Export.xls becomes
        /// C:\out\Export.xlsx for XLSX, and C:\out\Export becomes C:\out\Export.xlsx. An empty path
        /// is left empty, and nothing changes while loading.
        /// </summary>
        private void changeDestinationFilePathExtension()
        {
            if (!_isDuringLoad)
            {
                if (!string.IsNullOrEmpty(destinationFileTextEdit.Text.Trim()))
                {
                    destinationFileTextEdit.Text = System.IO.Path.ChangeExtension(destinationFileTextEdit.Text.Trim(), getFileExtension());
                }
            }
        }

        /// <summary>
        /// Builds the default destination from the print form's initial store folder, a resource
        /// file name and the current format's extension. Load calls it with null arguments.
        /// </summary>
        private void buttonDecorateSimpleAutomatically_Click(object sender, System.EventArgs e)
        {
            destinationFileTextEdit.Text = System.IO.Path.Combine(Print.PrintWithInternetExplorerForm.InitialStoreFolderPath, string.Format("{0}{1}", UniversalResources.ExportTestCasesWizardForm_buttonDecorateSimpleAutomatically_Click_Test_Cases_Export, getFileExtension()));
        }

        /// <summary>
        /// Uses an open-file dialog with CheckFileExists off, so a new file name can be entered.
        /// The chosen folder is saved under its own key and becomes the dialog's starting folder
        /// next time.
        /// </summary>
        private void buttonBrowse_Click(object sender, System.EventArgs e)
        {
            using (var openExportFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                // The first time, no folder is saved yet, so the print form's initial store folder
                // is used as the default.
                openExportFileDialog.InitialDirectory = (string)Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("exportTestCasesWizardForm.destinationFilePathTextEdit.InitialDirectory", Print.PrintWithInternetExplorerForm.InitialStoreFolderPath);
                openExportFileDialog.Multiselect = false;
                openExportFileDialog.CheckFileExists = false;
                openExportFileDialog.CheckPathExists = true;
                openExportFileDialog.Filter = getFileExtensionFilter();
                if (openExportFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("exportTestCasesWizardForm.destinationFilePathTextEdit.InitialDirectory", System.IO.Path.GetDirectoryName(openExportFileDialog.FileName));
                    destinationFileTextEdit.Text = openExportFileDialog.FileName;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Recomputes Start on the destination page as the path is typed.
        /// </summary>
        private void destinationFileTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void columnsToExportCheckListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Keeps the column buttons and Next in step with each check change.
        /// </summary>
        private void columnsToExportCheckListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Disposes the designer container, which owns the popup menu and bar manager created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The Pages order (columns, format, destination, progress,
        /// error, success) sets the default Next and Back order, the four format edits share radio
        /// group 0 so only one can be checked, and the worker is set to report progress and support
        /// cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportTestCasesWizardForm));
            wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            columnSelectWizardPage = new WelcomeWizardPage();
            selectAllLanguagesToExportButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            invertLanguagesToExportButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            selectNoLanguagesToExportButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            columnsToExportCheckListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            exportFormatWizardPage = new WizardPage();
            exportFormatXlsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            exportFormatCsvCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            exportFormatXmlCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            exportFormatXlsxCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            successWizardPage = new CompletionWizardPage();
            pleaseWaitFinishLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            destinationFileWizardPage = new WizardPage();
            buttonDecorateSimpleAutomatically = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            destinationFileTextEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            openFolderAfterGeneratingCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            openFileAfterGeneratingCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            buttonBrowse = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            labelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            progressWizardPage = new WizardPage();
            progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            errorOccurredWizardPage = new WizardPage();
            optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
            detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            underlyingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            progressBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)wizardControl).BeginInit();
            wizardControl.SuspendLayout();
            columnSelectWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)columnsToExportCheckListBox).BeginInit();
            exportFormatWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)exportFormatXlsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatCsvCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatXmlCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatXlsxCheckEdit.Properties).BeginInit();
            successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            destinationFileWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)destinationFileTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openFolderAfterGeneratingCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openFileAfterGeneratingCheckEdit.Properties).BeginInit();
            progressWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)optionsPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // wizardControl
            // 
            wizardControl.Controls.Add(columnSelectWizardPage);
            wizardControl.Controls.Add(exportFormatWizardPage);
            wizardControl.Controls.Add(successWizardPage);
            wizardControl.Controls.Add(destinationFileWizardPage);
            wizardControl.Controls.Add(progressWizardPage);
            wizardControl.Controls.Add(errorOccurredWizardPage);
            resources.ApplyResources(wizardControl, "wizardControl");
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange(new BaseWizardPage[] {
                columnSelectWizardPage,
                exportFormatWizardPage,
                destinationFileWizardPage,
                progressWizardPage,
                errorOccurredWizardPage,
                successWizardPage});
            wizardControl.WizardStyle = WizardStyle.WizardAero;
            wizardControl.SelectedPageChanged += new WizardPageChangedEventHandler(wizardControl_SelectedPageChanged);
            wizardControl.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl_SelectedPageChanging);
            wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(wizardControl_CancelClick);
            wizardControl.NextClick += new WizardCommandButtonClickEventHandler(wizardControl_NextClick);
            wizardControl.PrevClick += new WizardCommandButtonClickEventHandler(wizardControl_PrevClick);
            wizardControl.CustomizeCommandButtons += new WizardCustomizeCommandButtonsEventHandler(wizardControl_CustomizeCommandButtons);
            // 
            // columnSelectWizardPage
            // 
            columnSelectWizardPage.Controls.Add(selectAllLanguagesToExportButton);
            columnSelectWizardPage.Controls.Add(invertLanguagesToExportButton);
            columnSelectWizardPage.Controls.Add(selectNoLanguagesToExportButton);
            columnSelectWizardPage.Controls.Add(columnsToExportCheckListBox);
            columnSelectWizardPage.Name = "columnSelectWizardPage";
            resources.ApplyResources(columnSelectWizardPage, "columnSelectWizardPage");
            // 
            // selectAllLanguagesToExportButton
            // 
            resources.ApplyResources(selectAllLanguagesToExportButton, "selectAllLanguagesToExportButton");
            selectAllLanguagesToExportButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("selectAllLanguagesToExportButton.Appearance.Font");
            selectAllLanguagesToExportButton.Appearance.Options.UseFont = true;
            selectAllLanguagesToExportButton.Name = "selectAllLanguagesToExportButton";
            selectAllLanguagesToExportButton.WantDrawFocusRectangle = true;
            selectAllLanguagesToExportButton.Click += new System.EventHandler(selectAllLanguagesToExportButton_Click);
            // 
            // invertLanguagesToExportButton
            // 
            resources.ApplyResources(invertLanguagesToExportButton, "invertLanguagesToExportButton");
            invertLanguagesToExportButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("invertLanguagesToExportButton.Appearance.Font");
            invertLanguagesToExportButton.Appearance.Options.UseFont = true;
            invertLanguagesToExportButton.Name = "invertLanguagesToExportButton";
            invertLanguagesToExportButton.WantDrawFocusRectangle = true;
            invertLanguagesToExportButton.Click += new System.EventHandler(invertLanguagesToExportButton_Click);
            // 
            // selectNoLanguagesToExportButton
            // 
            resources.ApplyResources(selectNoLanguagesToExportButton, "selectNoLanguagesToExportButton");
            selectNoLanguagesToExportButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("selectNoLanguagesToExportButton.Appearance.Font");
            selectNoLanguagesToExportButton.Appearance.Options.UseFont = true;
            selectNoLanguagesToExportButton.Name = "selectNoLanguagesToExportButton";
            selectNoLanguagesToExportButton.WantDrawFocusRectangle = true;
            selectNoLanguagesToExportButton.Click += new System.EventHandler(selectNoLanguagesToExportButton_Click);
            // 
            // columnsToExportCheckListBox
            // 
            resources.ApplyResources(columnsToExportCheckListBox, "columnsToExportCheckListBox");
            columnsToExportCheckListBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("columnsToExportCheckListBox.Appearance.Font");
            columnsToExportCheckListBox.Appearance.Options.UseFont = true;
            columnsToExportCheckListBox.CheckOnClick = true;
            columnsToExportCheckListBox.Name = "columnsToExportCheckListBox";
            columnsToExportCheckListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(columnsToExportCheckListBox_ItemCheck);
            columnsToExportCheckListBox.SelectedIndexChanged += new System.EventHandler(columnsToExportCheckListBox_SelectedIndexChanged);
            // 
            // exportFormatWizardPage
            // 
            exportFormatWizardPage.Controls.Add(exportFormatXlsCheckEdit);
            exportFormatWizardPage.Controls.Add(exportFormatCsvCheckEdit);
            exportFormatWizardPage.Controls.Add(exportFormatXmlCheckEdit);
            exportFormatWizardPage.Controls.Add(exportFormatXlsxCheckEdit);
            exportFormatWizardPage.Name = "exportFormatWizardPage";
            resources.ApplyResources(exportFormatWizardPage, "exportFormatWizardPage");
            // 
            // exportFormatXlsCheckEdit
            // 
            resources.ApplyResources(exportFormatXlsCheckEdit, "exportFormatXlsCheckEdit");
            exportFormatXlsCheckEdit.Name = "exportFormatXlsCheckEdit";
            exportFormatXlsCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("exportFormatXlsCheckEdit.Properties.Appearance.Font");
            exportFormatXlsCheckEdit.Properties.Appearance.Options.UseFont = true;
            exportFormatXlsCheckEdit.Properties.AutoWidth = true;
            exportFormatXlsCheckEdit.Properties.Caption = resources.GetString("exportFormatXlsCheckEdit.Properties.Caption");
            exportFormatXlsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            exportFormatXlsCheckEdit.Properties.RadioGroupIndex = 0;
            exportFormatXlsCheckEdit.TabStop = false;
            exportFormatXlsCheckEdit.CheckedChanged += new System.EventHandler(exportFormatXlsCheckEdit_CheckedChanged);
            // 
            // exportFormatCsvCheckEdit
            // 
            resources.ApplyResources(exportFormatCsvCheckEdit, "exportFormatCsvCheckEdit");
            exportFormatCsvCheckEdit.Name = "exportFormatCsvCheckEdit";
            exportFormatCsvCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("exportFormatCsvCheckEdit.Properties.Appearance.Font");
            exportFormatCsvCheckEdit.Properties.Appearance.Options.UseFont = true;
            exportFormatCsvCheckEdit.Properties.AutoWidth = true;
            exportFormatCsvCheckEdit.Properties.Caption = resources.GetString("exportFormatCsvCheckEdit.Properties.Caption");
            exportFormatCsvCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            exportFormatCsvCheckEdit.Properties.RadioGroupIndex = 0;
            exportFormatCsvCheckEdit.TabStop = false;
            exportFormatCsvCheckEdit.CheckedChanged += new System.EventHandler(exportFormatCsvCheckEdit_CheckedChanged);
            // 
            // exportFormatXmlCheckEdit
            // 
            resources.ApplyResources(exportFormatXmlCheckEdit, "exportFormatXmlCheckEdit");
            exportFormatXmlCheckEdit.Name = "exportFormatXmlCheckEdit";
            exportFormatXmlCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("exportFormatXmlCheckEdit.Properties.Appearance.Font");
            exportFormatXmlCheckEdit.Properties.Appearance.Options.UseFont = true;
            exportFormatXmlCheckEdit.Properties.AutoWidth = true;
            exportFormatXmlCheckEdit.Properties.Caption = resources.GetString("exportFormatXmlCheckEdit.Properties.Caption");
            exportFormatXmlCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            exportFormatXmlCheckEdit.Properties.RadioGroupIndex = 0;
            exportFormatXmlCheckEdit.TabStop = false;
            exportFormatXmlCheckEdit.CheckedChanged += new System.EventHandler(exportFormatXmlCheckEdit_CheckedChanged);
            // 
            // exportFormatXlsxCheckEdit
            // 
            resources.ApplyResources(exportFormatXlsxCheckEdit, "exportFormatXlsxCheckEdit");
            exportFormatXlsxCheckEdit.Name = "exportFormatXlsxCheckEdit";
            exportFormatXlsxCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("exportFormatXlsxCheckEdit.Properties.Appearance.Font");
            exportFormatXlsxCheckEdit.Properties.Appearance.Options.UseFont = true;
            exportFormatXlsxCheckEdit.Properties.AutoWidth = true;
            exportFormatXlsxCheckEdit.Properties.Caption = resources.GetString("exportFormatXlsxCheckEdit.Properties.Caption");
            exportFormatXlsxCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            exportFormatXlsxCheckEdit.Properties.RadioGroupIndex = 0;
            exportFormatXlsxCheckEdit.CheckedChanged += new System.EventHandler(exportFormatXlsxCheckEdit_CheckedChanged);
            // 
            // successWizardPage
            // 
            successWizardPage.Controls.Add(pleaseWaitFinishLabel);
            successWizardPage.Controls.Add(pictureBox2);
            successWizardPage.Controls.Add(labelSuccessCount);
            successWizardPage.Name = "successWizardPage";
            resources.ApplyResources(successWizardPage, "successWizardPage");
            // 
            // pleaseWaitFinishLabel
            // 
            resources.ApplyResources(pleaseWaitFinishLabel, "pleaseWaitFinishLabel");
            pleaseWaitFinishLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("pleaseWaitFinishLabel.Appearance.Font");
            pleaseWaitFinishLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            pleaseWaitFinishLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            pleaseWaitFinishLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            pleaseWaitFinishLabel.Name = "pleaseWaitFinishLabel";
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
            labelSuccessCount.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelSuccessCount.Appearance.Font");
            labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelSuccessCount.Name = "labelSuccessCount";
            // 
            // destinationFileWizardPage
            // 
            destinationFileWizardPage.Controls.Add(buttonDecorateSimpleAutomatically);
            destinationFileWizardPage.Controls.Add(destinationFileTextEdit);
            destinationFileWizardPage.Controls.Add(openFolderAfterGeneratingCheckEdit);
            destinationFileWizardPage.Controls.Add(openFileAfterGeneratingCheckEdit);
            destinationFileWizardPage.Controls.Add(buttonBrowse);
            destinationFileWizardPage.Controls.Add(labelControl6);
            destinationFileWizardPage.Controls.Add(labelControl1);
            destinationFileWizardPage.Name = "destinationFileWizardPage";
            resources.ApplyResources(destinationFileWizardPage, "destinationFileWizardPage");
            // 
            // buttonDecorateSimpleAutomatically
            // 
            resources.ApplyResources(buttonDecorateSimpleAutomatically, "buttonDecorateSimpleAutomatically");
            buttonDecorateSimpleAutomatically.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonDecorateSimpleAutomatically.Appearance.Font");
            buttonDecorateSimpleAutomatically.Appearance.Options.UseFont = true;
            buttonDecorateSimpleAutomatically.Name = "buttonDecorateSimpleAutomatically";
            buttonDecorateSimpleAutomatically.WantDrawFocusRectangle = true;
            buttonDecorateSimpleAutomatically.Click += new System.EventHandler(buttonDecorateSimpleAutomatically_Click);
            // 
            // destinationFileTextEdit
            // 
            resources.ApplyResources(destinationFileTextEdit, "destinationFileTextEdit");
            destinationFileTextEdit.Name = "destinationFileTextEdit";
            destinationFileTextEdit.Properties.AcceptsReturn = false;
            destinationFileTextEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("destinationFileTextEdit.Properties.Appearance.Font");
            destinationFileTextEdit.Properties.Appearance.Options.UseFont = true;
            destinationFileTextEdit.Properties.NullValuePrompt = resources.GetString("destinationFileTextEdit.Properties.NullValuePrompt");
            destinationFileTextEdit.UseOptimizedRendering = true;
            destinationFileTextEdit.EditValueChanged += new System.EventHandler(destinationFileTextEdit_EditValueChanged);
            // 
            // openFolderAfterGeneratingCheckEdit
            // 
            resources.ApplyResources(openFolderAfterGeneratingCheckEdit, "openFolderAfterGeneratingCheckEdit");
            openFolderAfterGeneratingCheckEdit.Name = "openFolderAfterGeneratingCheckEdit";
            openFolderAfterGeneratingCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("openFolderAfterGeneratingCheckEdit.Properties.Appearance.Font");
            openFolderAfterGeneratingCheckEdit.Properties.Appearance.Options.UseFont = true;
            openFolderAfterGeneratingCheckEdit.Properties.AutoWidth = true;
            openFolderAfterGeneratingCheckEdit.Properties.Caption = resources.GetString("openFolderAfterGeneratingCheckEdit.Properties.Caption");
            // 
            // openFileAfterGeneratingCheckEdit
            // 
            resources.ApplyResources(openFileAfterGeneratingCheckEdit, "openFileAfterGeneratingCheckEdit");
            openFileAfterGeneratingCheckEdit.Name = "openFileAfterGeneratingCheckEdit";
            openFileAfterGeneratingCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("openFileAfterGeneratingCheckEdit.Properties.Appearance.Font");
            openFileAfterGeneratingCheckEdit.Properties.Appearance.Options.UseFont = true;
            openFileAfterGeneratingCheckEdit.Properties.AutoWidth = true;
            openFileAfterGeneratingCheckEdit.Properties.Caption = resources.GetString("openFileAfterGeneratingCheckEdit.Properties.Caption");
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(buttonBrowse, "buttonBrowse");
            buttonBrowse.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonBrowse.Appearance.Font");
            buttonBrowse.Appearance.Options.UseFont = true;
            buttonBrowse.Name = "buttonBrowse";
            buttonBrowse.WantDrawFocusRectangle = true;
            buttonBrowse.Click += new System.EventHandler(buttonBrowse_Click);
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl6.Appearance.Font");
            labelControl6.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl6.Appearance.ForeColor");
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // progressWizardPage
            // 
            progressWizardPage.Controls.Add(progressBarMarquee);
            progressWizardPage.Controls.Add(statusLabel);
            progressWizardPage.Name = "progressWizardPage";
            resources.ApplyResources(progressWizardPage, "progressWizardPage");
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources(progressBarMarquee, "progressBarMarquee");
            progressBarMarquee.Name = "progressBarMarquee";
            // 
            // statusLabel
            // 
            resources.ApplyResources(statusLabel, "statusLabel");
            statusLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("statusLabel.Appearance.Font");
            statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            statusLabel.Name = "statusLabel";
            // 
            // errorOccurredWizardPage
            // 
            errorOccurredWizardPage.Controls.Add(optionsButton);
            errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
            errorOccurredWizardPage.Controls.Add(barDockControlLeft);
            errorOccurredWizardPage.Controls.Add(barDockControlRight);
            errorOccurredWizardPage.Controls.Add(barDockControlBottom);
            errorOccurredWizardPage.Controls.Add(barDockControlTop);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            resources.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
            // 
            // optionsButton
            // 
            resources.ApplyResources(optionsButton, "optionsButton");
            optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("optionsButton.Appearance.Font");
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(detailedErrorsButton),
                new DevExpress.XtraBars.LinkPersistInfo(underlyingExceptionButton)});
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(detailedErrorsButton, "detailedErrorsButton");
            detailedErrorsButton.Id = 5;
            detailedErrorsButton.Name = "detailedErrorsButton";
            detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(detailedErrorsButton_ItemClick);
            // 
            // underlyingExceptionButton
            // 
            resources.ApplyResources(underlyingExceptionButton, "underlyingExceptionButton");
            underlyingExceptionButton.Id = 6;
            underlyingExceptionButton.Name = "underlyingExceptionButton";
            underlyingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(underylingExceptionButton_ItemClick);
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = errorOccurredWizardPage;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                detailedErrorsButton,
                underlyingExceptionButton});
            barManager.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font");
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            errorTextMemoEdit.UseOptimizedRendering = true;
            // 
            // progressBackgroundWorker
            // 
            progressBackgroundWorker.WorkerReportsProgress = true;
            progressBackgroundWorker.WorkerSupportsCancellation = true;
            progressBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(progressBackgroundWorker_DoWork);
            progressBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(progressBackgroundWorker_ProgressChanged);
            progressBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(progressBackgroundWorker_RunWorkerCompleted);
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(wizardControl);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // ExportTestCasesWizardForm
            // 
            Appearance.Font = (System.Drawing.Font)resources.GetObject("ExportTestCasesWizardForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportTestCasesWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ExportTestCasesWizardForm_FormClosing);
            Load += new System.EventHandler(ExportTestCasesWizardForm_Load);
            Shown += new System.EventHandler(ExportTestCasesWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)wizardControl).EndInit();
            wizardControl.ResumeLayout(false);
            columnSelectWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)columnsToExportCheckListBox).EndInit();
            exportFormatWizardPage.ResumeLayout(false);
            exportFormatWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)exportFormatXlsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatCsvCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatXmlCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)exportFormatXlsxCheckEdit.Properties).EndInit();
            successWizardPage.ResumeLayout(false);
            successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            destinationFileWizardPage.ResumeLayout(false);
            destinationFileWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)destinationFileTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)openFolderAfterGeneratingCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)openFileAfterGeneratingCheckEdit.Properties).EndInit();
            progressWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties).EndInit();
            errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)optionsPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
