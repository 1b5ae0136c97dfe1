/*
 * Runs a wizard that imports test cases from a spreadsheet, or from a native XML file, into a
 * parent test unit. UpdateUI and wizardControl_CustomizeCommandButtons each branch on the selected
 * wizard page: the first works out which commands and controls are enabled, and the second
 * relabels or hides the command buttons. On load, the persisted source path, settings path and
 * expand state are restored before the lists are filled and the UI is updated. On closing, the
 * same values are saved, and table and binding state is written to an auto JSON file. Starting the
 * import turns the control values into an ExcelImportInformation on the UI thread and hands it to
 * a background worker, whose completion leads to a close, the error page or the success page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public partial class ImportTestCasesFromExcelWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Set by Initialize and passed into the import information. It may be null or empty, in
        /// which case the parent path box stays blank.
        /// </summary>
        private Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit _parentTestUnit;

        /// <summary>
        /// Holds the exception from a failed background import, kept when the wizard switches to
        /// the error page.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Written by importBackgroundWorker_DoWork on the worker thread and read in
        /// importBackgroundWorker_RunWorkerCompleted on the UI thread. It is only read when the run
        /// neither failed nor was cancelled.
        /// </summary>
        private ExcelImportResult _importerResult;

        private bool _everRefilledBindingsLists;

        private bool _everRefilledTableList;

        private bool _isInsideFillAssociationOptionsFromList;

        private bool _isInsideRefillBindingListSources;

        /// <summary>
        /// Whether the import settings row is expanded. It is restored from persistence with its
        /// current value as the fallback, saved on close, and rendered by
        /// applyExpandCollapseImportSettingsPanel.
        /// </summary>
        private bool _initialImportSettingsExpanded;

        private ExcelImportInformationLight _info;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage sourceSelectWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private DevExpress.XtraWizard.WizardPage processingWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraWizard.WizardPage fieldAssociationsWizardPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl1;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl associationsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSource;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDestination;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl2;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl associationOptionsPanel;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsFormatHtmlMultiLineCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsTrimWhiteSpacesCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl sourceTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceFieldsTabPage;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl sourceFieldsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceMacrosTabPage;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl sourceMacrosTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl destinationTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationFieldsTabPage;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl destinationFieldsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationAttributesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeTypeComboBox;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeNameComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl12;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl myPanelControl1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConnect;
        private DevExpress.XtraWizard.WizardPage destinationWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTestSuitTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl7;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
        private DevExpress.XtraWizard.WizardPage tableSelectionWizardPage;
        private System.Windows.Forms.Timer updatePreviewTimer;
        /// <summary>
        /// Runs the import. While it is busy, a user-initiated close is refused, and its
        /// CancellationPending flag is polled by the Cancelable passed to the Excel importer.
        /// </summary>
        private System.ComponentModel.BackgroundWorker importBackgroundWorker;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceFilePathTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private System.Windows.Forms.DataGridView previewGrid;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit rangeRadioButton;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit tableRadioButton;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl tableListView;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl3;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit firstRowContainsHeadlineCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit startRowIndexControl;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit rowCountControl;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit columnCountControl;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit startColumnIndexControl;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit htmlEncodeTextCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit detectUrlsCheckBox;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationQuickRowsTabPage;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl quickStyleFieldTreeListControl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit quickGroupFieldComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceTextTabPage;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceTextTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNoImportSettings;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseImportSettings;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit importSettingsFileTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl9;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonExpandCollapseImportSettings;

        public ImportTestCasesFromExcelWizardForm()
        {
            // Creates the controls, so it must run before anything else touches them.
            InitializeComponent();
        }

        /// <summary>
        /// True when the trimmed source path has the extension ".xml" per EqualsNoCase. For
        /// example, a path ending in cases.xml gives true and one ending in cases.xlsx gives false.
        /// </summary>
        private bool useNativeXmlFormat
        {
            get
            {
                return System.IO.Path.GetExtension(sourceFilePathTextBox.Text.Trim()).EqualsNoCase(".xml");
            }
        }

        /// <summary>
        /// Stores the parent unit, then shows or hides the attributes and quick-rows destination
        /// tabs according to the settings of the current project of AppHost.MainHost. If this is
        /// not called before load, the parent path box shows empty.
        /// </summary>
        public void Initialize(SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit parentTestUnit)
        {
            _parentTestUnit = parentTestUnit;
            bool attributesEnabled = AppHost.MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled;
            bool quickTestCases = AppHost.MainHost.Current.CurrentProject.Settings.SettingsQuickStyles.AllowQuickTestCases;
            this.destinationAttributesTabPage.PageVisible = attributesEnabled;
            this.destinationQuickRowsTabPage.PageVisible = quickTestCases;
        }

        /// <summary>
        /// Each flag stays null unless the current page sets it, and a null flag leaves that page's
        /// existing AllowNext, AllowBack or AllowCancel unchanged. For example, the error page only
        /// turns Next off, so its Back and Cancel keep whatever they had.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            bool? newAllowNext = null;
            bool? newAllowBack = null;
            bool? newAllowCancel = null;
            if (this.wizardControl.SelectedPage == this.sourceSelectWizardPage)
            {
                // Only the directories are checked, not the files. "C:\in\cases.xlsx" passes if
                // C:\in exists, even when the file does not. A bare "cases.xlsx" fails, because
                // GetDirectoryName returns an empty string and Directory.Exists of an empty string
                // is false. The settings path may be blank; otherwise its directory must exist
                // too.
                newAllowNext = !string.IsNullOrEmpty(sourceFilePathTextBox.Text.Trim()) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sourceFilePathTextBox.Text.Trim())) && (string.IsNullOrEmpty(importSettingsFileTextEdit.Text.Trim()) || (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(importSettingsFileTextEdit.Text.Trim()))));
                // The button is enabled only when the settings path text is non-blank.
                this.buttonNoImportSettings.Enabled = !string.IsNullOrEmpty(importSettingsFileTextEdit.Text.Trim());
            }
            else if (this.wizardControl.SelectedPage == this.tableSelectionWizardPage)
            {
                // Next needs exactly one selected table or range and a preview bound to a
                // DataTable with at least one row. A preview bound to anything else, or an empty
                // table, blocks Next.
                newAllowNext = (this.tableListView.SelectedItems.Count == 1) && (this.previewGrid.DataSource is DataTable) && ((DataTable)this.previewGrid.DataSource).Rows.Count > 0;
            }
            else if (this.wizardControl.SelectedPage == this.fieldAssociationsWizardPage)
            {
                // Connect needs a usable source and a usable destination on the selected tabs. The
                // source is one selected field or macro node, or non-blank text on the text tab.
                // The destination is one selected field node; or one quick-style node plus a group
                // index inside the combo's item range, which rules out -1; or a non-blank
                // attribute name that canAddAttributeWithName accepts.
                this.buttonConnect.Enabled = (((this.sourceTabControl.SelectedTabPage == this.sourceFieldsTabPage) && this.sourceFieldsTreeView.Selection.Count == 1) || ((this.sourceTabControl.SelectedTabPage == this.sourceMacrosTabPage) && (this.sourceMacrosTreeView.Selection.Count == 1)) || ((this.sourceTabControl.SelectedTabPage == this.sourceTextTabPage) && (this.sourceTextTextEdit.Text.Trim().Length > 0))) && (((this.destinationTabControl.SelectedTabPage == this.destinationFieldsTabPage) && (this.destinationFieldsTreeView.Selection.Count == 1)) || ((this.destinationTabControl.SelectedTabPage == this.destinationQuickRowsTabPage) && (this.quickStyleFieldTreeListControl.Selection.Count == 1) && (this.quickGroupFieldComboBox.SelectedIndex >= 0) && (this.quickGroupFieldComboBox.SelectedIndex < this.quickGroupFieldComboBox.Properties.Items.Count)) || ((this.destinationTabControl.SelectedTabPage == this.destinationAttributesTabPage) && (this.attributeNameComboBox.Text.Trim().Length > 0) && (canAddAttributeWithName(this.attributeNameComboBox.Text.Trim()))));
                this.buttonRemove.Enabled = this.associationsTreeView.Selection.Count > 0;
                // Association options are shown only while at least one association is selected,
                // so they never show with nothing to apply to.
                this.associationOptionsPanel.Visible = this.associationsTreeView.Selection.Count > 0;
                // When isAttributeStyleFieldName matches the typed name, the type combo is locked.
                // The following lines then force it back to its first entry.
                this.attributeTypeComboBox.Enabled = !isAttributeStyleFieldName(this.attributeNameComboBox.Text.Trim());
                if (!this.attributeTypeComboBox.Enabled)
                {
                    this.attributeTypeComboBox.SelectedIndex = 0;
                }
                // The quick group field can be changed only while countQuickAssociations reports
                // none.
                this.quickGroupFieldComboBox.Enabled = countQuickAssociations() <= 0;
                // Next is allowed once at least one association node exists at the top level of
                // the associations tree.
                newAllowNext = this.associationsTreeView.Nodes.Count > 0;
            }
            else if (this.wizardControl.SelectedPage == this.destinationWizardPage)
            {
                // The destination page always allows Next, which
                // wizardControl_CustomizeCommandButtons relabels as Start.
                newAllowNext = true;
            }
            else if (this.wizardControl.SelectedPage == this.processingWizardPage)
            {
                // While the import runs, only Cancel is allowed.
                newAllowNext = false;
                newAllowBack = false;
                newAllowCancel = true;
            }
            else if (this.wizardControl.SelectedPage == this.errorOccurredWizardPage)
            {
                newAllowNext = false;
            }
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
            }
            else
            {
                // Any page without a branch here throws. A new wizard page therefore needs a
                // branch both here and in wizardControl_CustomizeCommandButtons.
                throw new Exception();
            }
            // Applies only the flags that were set, after all branches have run.
            if (newAllowCancel != null)
                this.wizardControl.SelectedPage.AllowCancel = newAllowCancel.Value;
            if (newAllowNext != null)
                this.wizardControl.SelectedPage.AllowNext = newAllowNext.Value;
            if (newAllowBack != null)
                this.wizardControl.SelectedPage.AllowBack = newAllowBack.Value;
        }

        /// <summary>
        /// Finish is hidden on every page. The remaining buttons are adjusted per page, using the
        /// same page list and the same throw on an unknown page as UpdateUI.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;
            if (this.wizardControl.SelectedPage == this.sourceSelectWizardPage)
            {
            }
            else if (this.wizardControl.SelectedPage == this.tableSelectionWizardPage)
            {
            }
            else if (this.wizardControl.SelectedPage == this.fieldAssociationsWizardPage)
            {
            }
            else if (this.wizardControl.SelectedPage == this.destinationWizardPage)
            {
                e.NextButton.Text = global::SybeNix.Main.Properties.Resources.SR_Start;
            }
            else if (this.wizardControl.SelectedPage == this.processingWizardPage)
            {
                // The processing and success pages show only Cancel. On the success page, Cancel
                // is relabelled Close.
                e.CancelButton.Visible = true;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else if (this.wizardControl.SelectedPage == this.errorOccurredWizardPage)
            {
            }
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
                e.CancelButton.Visible = true;
                e.CancelButton.Text = global::SybeNix.Main.Properties.Resources.SR_Close;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Each persisted value is restored with the control's current value as the default, so a
        /// missing key keeps what the designer set.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            this.sourceFilePathTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text.Trim()));
            this.importSettingsFileTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.importSettingsFileTextEdit.Text", importSettingsFileTextEdit.Text.Trim()));
            // The fallback is passed to ConvertHelper.ToBoolean as well, so the current value also
            // covers a stored value that cannot be converted.
            _initialImportSettingsExpanded = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.expandImportSettings", _initialImportSettingsExpanded), _initialImportSettingsExpanded);
            // Shows the parent's VisualPath, or an empty string when Initialize supplied no parent
            // or an empty one.
            this.parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty(_parentTestUnit) ? string.Empty : _parentTestUnit.VisualPath;
            // Runs after the restore, so the settings row matches the restored expand state.
            applyExpandCollapseImportSettingsPanel();
        }

        /// <summary>
        /// When expanded, the settings text box and its two buttons are shown under a "-" toggle
        /// and the UseImportSettingsFrom label. When collapsed, they are hidden behind a "+" toggle
        /// and the ImportSettings label.
        /// </summary>
        private void applyExpandCollapseImportSettingsPanel()
        {
            if (this._initialImportSettingsExpanded)
            {
                this.buttonExpandCollapseImportSettings.Text = "-";
                this.myLabelControl9.Text = global::SybeNix.Main.Properties.Resources.UseImportSettingsFrom;
                this.importSettingsFileTextEdit.Visible = true;
                this.buttonNoImportSettings.Visible = true;
                this.buttonBrowseImportSettings.Visible = true;
            }
            else
            {
                this.buttonExpandCollapseImportSettings.Text = "+";
                this.myLabelControl9.Text = global::SybeNix.Main.Properties.Resources.ImportSettings;
                this.importSettingsFileTextEdit.Visible = false;
                this.buttonNoImportSettings.Visible = false;
                this.buttonBrowseImportSettings.Visible = false;
            }
        }

        /// <summary>
        /// Sets up the form in this order: window state, centring, persisted values and lists,
        /// controls, and then command availability. UpdateUI comes last because it reads the filled
        /// controls.
        /// </summary>
        private void importTestCasesFromExcelWizardForm_Load(object sender, EventArgs e)
        {
            // In the designer, nothing is restored or filled.
            if (DesignMode)
                return;
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.UpdateUI();
        }

        /// <summary>
        /// A user close is refused while the import is running. In
        /// importBackgroundWorker_RunWorkerCompleted the worker is no longer busy, so the Close
        /// called there goes through to the saving branch.
        /// </summary>
        private void importTestCasesFromExcelWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && importBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                // checkStopBackgroundWorker runs before any state is saved.
                checkStopBackgroundWorker();
                WinFormsPersistanceHelper.SaveState(this);
                PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text.Trim());
                PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.importSettingsFileTextEdit.Text", importSettingsFileTextEdit.Text.Trim());
                PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.expandImportSettings", _initialImportSettingsExpanded);
                // A fresh information object is filled by reference with the table-list and
                // binding state, then written to the auto JSON file.
                ExcelImportInformationLight info = new ExcelImportInformationLight();
                storeTableListState(ref info);
                storeBindingLists(ref info);
                ExcelImportInformationPersistanceManager.SaveToAutoJsonFile(info);
            }
        }

        /// <summary>
        /// The import information is built here on the UI thread, because building it reads
        /// controls, which Windows Forms requires on the UI thread. The worker then receives this
        /// snapshot as its argument. RunWorkerAsync throws InvalidOperationException if the worker
        /// is already busy.
        /// </summary>
        private void coreProcess()
        {
            var info = buildInfos();
            importBackgroundWorker.RunWorkerAsync(info);
        }

        /// <summary>
        /// Gathers the import settings from the controls. SheetRangeName is empty when no table is
        /// selected. The spin values are cast to int, and the FileInfo constructor throws on an
        /// empty path, which UpdateUI's source-page check keeps from reaching here.
        /// </summary>
        private ExcelImportInformation buildInfos()
        {
            var result = new ExcelImportInformation
            {
                Project = AppHost.MainHost.Current.CurrentProject,
                ParentTestUnit = _parentTestUnit,
                SourceFilePath = new System.IO.FileInfo(sourceFilePathTextBox.Text.Trim()),
                FirstRowContainsHeader = firstRowContainsHeadlineCheckBox.Checked,
                IsRange = rangeRadioButton.Checked,
                SheetRangeName = (tableListView.SelectedItems.Count <= 0) ? string.Empty : (string)tableListView.SelectedItems[0],
                StartColumnIndex = (int)startColumnIndexControl.Value,
                StartRowIndex = (int)startRowIndexControl.Value,
                RowCount = (int)rowCountControl.Value,
                ColumnCount = (int)columnCountControl.Value,
                TestCaseNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
                TestCaseNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
                Associations = getAssociations()
            };
            return result;
        }

        /// <summary>
        /// Collects the Tag of each top-level association node in tree order. Each Tag is expected
        /// to be an ExcelImportAssociationInformation: a Tag of another type makes the cast throw,
        /// and a null Tag adds a null entry.
        /// </summary>
        private ExcelImportAssociationInformationCollection getAssociations()
        {
            var result = new ExcelImportAssociationInformationCollection();
            result.AddRange(associationsTreeView.Nodes.Cast<TreeListNode>().Select(item => (ExcelImportAssociationInformation)item.Tag));
            return result;
        }

        /// <summary>
        /// Runs on the worker thread. Any exception thrown here arrives in
        /// importBackgroundWorker_RunWorkerCompleted as e.Error.
        /// </summary>
        private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var info = (ExcelImportInformation)e.Argument;
            // The native XML importer receives no cancellation callback. Only the spreadsheet path
            // can be stopped through CancellationPending.
            if (info.UseNativeXmlFormat)
            {
                TestCaseNativeXmlImporter importer = new TestCaseNativeXmlImporter(info.Project);
                _importerResult = importer.Import(info.ParentTestUnit, info.SourceFilePath, info.TestCaseNamePrefix, info.TestCaseNameSuffix);
            }
            else
            {
                var importer = new TestCaseExcelImportController(info.Project);
                // The callback returns Cancel once cancellation is pending and Continue otherwise.
                // e.Cancel is not set here, so importBackgroundWorker_RunWorkerCompleted also
                // treats an OperationCanceledException as a cancellation.
                _importerResult = importer.Import(info, new Cancelable(state => ((BackgroundWorker)sender).CancellationPending ? CancelMode.Cancel : CancelMode.Continue));
            }
        }

        private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A null, blank or non-string user state hides the status label and clears its text.
            string text = e.UserState as string;
            if (string.IsNullOrEmpty(text))
            {
                this.statusLabel.Visible = false;
                this.statusLabel.Text = string.Empty;
            }
            else
            {
                this.statusLabel.Visible = true;
                this.statusLabel.Text = text;
            }
        }

        /// <summary>
        /// Three outcomes: a cancellation closes the form with DialogResult.Cancel, an error shows
        /// the error page, and anything else shows the success page.
        /// </summary>
        private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error is OperationCanceledException)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                // The exception is kept and its message shown; UpdateUI then turns off Next on the
                // error page.
                this._exception = e.Error;
                this.errorTextMemoEdit.Text = e.Error.Message;
                this.wizardControl.SelectedPage = this.errorOccurredWizardPage;
                UpdateUI();
            }
            else
            {
                // _importerResult is read only on this no-error path. A positive count is
                // formatted into the success message, for example 12 rows into the format
                // resource's placeholder, while zero gets its own message.
                if (this._importerResult.ImportedRowCount > 0)
                {
                    string importResult = string.Format(SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument, this._importerResult.ImportedRowCount);
                    this.labelSuccessCount.Text = importResult;
                }
                else
                {
                    this.labelSuccessCount.Text = SybeNix.Main.Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument2;
                }
                this.wizardControl.SelectedPage = this.successWizardPage;
                UpdateUI();
            }
        }

        private bool _mustRefillBindingsLists = true;

        private bool _mustRefillTablesList = true;

    }
}
