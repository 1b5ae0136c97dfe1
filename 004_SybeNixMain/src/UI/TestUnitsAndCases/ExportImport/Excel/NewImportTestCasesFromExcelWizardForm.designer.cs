using System;
using System.Drawing;
using System.Windows.Forms;
using SybeNix.Main.UI.Helper.Base;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
    public partial class NewImportTestCasesFromExcelWizardForm : ExtendedFormBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewImportTestCasesFromExcelWizardForm));
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            this.sourceSelectWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.sourceFilePathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu();
            this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            this.underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.fieldAssociationsWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.associationsTreeView = new SybeNix.Main.UI.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumnSource = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDestination = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl2 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.associationOptionsPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.htmlEncodeTextCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.associationsFormatHtmlMultiLineCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.detectUrlsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.associationsTrimWhiteSpacesCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.sourceTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.sourceFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.sourceFieldsTreeView = new SybeNix.Main.UI.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.sourceMacrosTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.sourceMacrosTreeView = new SybeNix.Main.UI.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.destinationTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.destinationFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.destinationFieldsTreeView = new SybeNix.Main.UI.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.destinationAttributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attributeTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.attributeNameComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl12 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myPanelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonConnect = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.parentTestSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.tableSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.groupControl3 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.rowCountControl = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.columnCountControl = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.startColumnIndexControl = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.startRowIndexControl = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.firstRowContainsHeadlineCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.tableListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl();
            this.rangeRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.tableRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.previewGrid = new System.Windows.Forms.DataGridView();
            this.updatePreviewTimer = new System.Windows.Forms.Timer();
            this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.sourceSelectWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.processingWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.fieldAssociationsWizardPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.associationsTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.associationOptionsPanel)).BeginInit();
            this.associationOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEncodeTextCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsFormatHtmlMultiLineCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detectUrlsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsTrimWhiteSpacesCheckBox.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTabControl)).BeginInit();
            this.sourceTabControl.SuspendLayout();
            this.sourceFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFieldsTreeView)).BeginInit();
            this.sourceMacrosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMacrosTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationTabControl)).BeginInit();
            this.destinationTabControl.SuspendLayout();
            this.destinationFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFieldsTreeView)).BeginInit();
            this.destinationAttributesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributeNameComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).BeginInit();
            this.myPanelControl1.SuspendLayout();
            this.destinationWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).BeginInit();
            this.tableSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowCountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnCountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startColumnIndexControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRowIndexControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRowContainsHeadlineCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.wizardControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Controls.Add(this.sourceSelectWizardPage);
            this.wizardControl.Controls.Add(this.successWizardPage);
            this.wizardControl.Controls.Add(this.processingWizardPage);
            this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
            this.wizardControl.Controls.Add(this.fieldAssociationsWizardPage);
            this.wizardControl.Controls.Add(this.destinationWizardPage);
            this.wizardControl.Controls.Add(this.tableSelectionWizardPage);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.sourceSelectWizardPage,
            this.tableSelectionWizardPage,
            this.fieldAssociationsWizardPage,
            this.destinationWizardPage,
            this.processingWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            // 
            // sourceSelectWizardPage
            // 
            resources.ApplyResources(this.sourceSelectWizardPage, "sourceSelectWizardPage");
            this.sourceSelectWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.sourceSelectWizardPage.Controls.Add(this.sourceFilePathTextBox);
            this.sourceSelectWizardPage.Controls.Add(this.labelControl14);
            this.sourceSelectWizardPage.Name = "sourceSelectWizardPage";
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseForFile.Appearance.Font")));
            this.buttonBrowseForFile.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowseForFile.Appearance.GradientMode")));
            this.buttonBrowseForFile.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseForFile.Appearance.Image")));
            this.buttonBrowseForFile.Appearance.Options.UseFont = true;
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.WantDrawFocusRectangle = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // sourceFilePathTextBox
            // 
            resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
            this.sourceFilePathTextBox.CueText = null;
            this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
            this.sourceFilePathTextBox.Properties.AccessibleDescription = resources.GetString("sourceFilePathTextBox.Properties.AccessibleDescription");
            this.sourceFilePathTextBox.Properties.AccessibleName = resources.GetString("sourceFilePathTextBox.Properties.AccessibleName");
            this.sourceFilePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Font")));
            this.sourceFilePathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceFilePathTextBox.Properties.Appearance.GradientMode")));
            this.sourceFilePathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Image")));
            this.sourceFilePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.sourceFilePathTextBox.Properties.NullValuePrompt = resources.GetString("sourceFilePathTextBox.Properties.NullValuePrompt");
            this.sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.sourceFilePathTextBox.Properties.ReadOnly = true;
            this.sourceFilePathTextBox.EditValueChanged += new System.EventHandler(this.sourceFilePathTextBox_EditValueChanged);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.DisabledImage")));
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl14.Appearance.GradientMode")));
            this.labelControl14.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.HoverImage")));
            this.labelControl14.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.Image")));
            this.labelControl14.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.PressedImage")));
            this.labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl14.Name = "labelControl14";
            // 
            // successWizardPage
            // 
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            this.successWizardPage.Controls.Add(this.pictureBox3);
            this.successWizardPage.Controls.Add(this.labelSuccessCount);
            this.successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(this.labelSuccessCount, "labelSuccessCount");
            this.labelSuccessCount.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.DisabledImage")));
            this.labelSuccessCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSuccessCount.Appearance.Font")));
            this.labelSuccessCount.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelSuccessCount.Appearance.GradientMode")));
            this.labelSuccessCount.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.HoverImage")));
            this.labelSuccessCount.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.Image")));
            this.labelSuccessCount.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.PressedImage")));
            this.labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelSuccessCount.Name = "labelSuccessCount";
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            this.processingWizardPage.Controls.Add(this.progressBarMarquee);
            this.processingWizardPage.Controls.Add(this.statusLabel);
            this.processingWizardPage.Name = "processingWizardPage";
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources(this.progressBarMarquee, "progressBarMarquee");
            this.progressBarMarquee.Name = "progressBarMarquee";
            this.progressBarMarquee.Properties.AccessibleDescription = resources.GetString("progressBarMarquee.Properties.AccessibleDescription");
            this.progressBarMarquee.Properties.AccessibleName = resources.GetString("progressBarMarquee.Properties.AccessibleName");
            this.progressBarMarquee.Properties.AutoHeight = ((bool)(resources.GetObject("progressBarMarquee.Properties.AutoHeight")));
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("statusLabel.Appearance.DisabledImage")));
            this.statusLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("statusLabel.Appearance.Font")));
            this.statusLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("statusLabel.Appearance.GradientMode")));
            this.statusLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("statusLabel.Appearance.HoverImage")));
            this.statusLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("statusLabel.Appearance.Image")));
            this.statusLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("statusLabel.Appearance.PressedImage")));
            this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.statusLabel.Name = "statusLabel";
            // 
            // errorOccurredWizardPage
            // 
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Controls.Add(this.pictureBox1);
            this.errorOccurredWizardPage.Controls.Add(this.optionsButton);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlLeft);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlRight);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlBottom);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlTop);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl3);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl4);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl2);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl1);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // optionsButton
            // 
            resources.ApplyResources(this.optionsButton, "optionsButton");
            this.optionsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("optionsButton.Appearance.Font")));
            this.optionsButton.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("optionsButton.Appearance.GradientMode")));
            this.optionsButton.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Appearance.Image")));
            this.optionsButton.Appearance.Options.UseFont = true;
            this.optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.optionsButton.DropDownControl = this.optionsPopupMenu;
            this.optionsButton.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Image")));
            this.optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.underylingExceptionButton)});
            this.optionsPopupMenu.Manager = this.barManager;
            this.optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(this.detailedErrorsButton, "detailedErrorsButton");
            this.detailedErrorsButton.Id = 0;
            this.detailedErrorsButton.ImageIndex = 1;
            this.detailedErrorsButton.Name = "detailedErrorsButton";
            this.detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailedErrorsButton_ItemClick);
            // 
            // underylingExceptionButton
            // 
            resources.ApplyResources(this.underylingExceptionButton, "underylingExceptionButton");
            this.underylingExceptionButton.Id = 1;
            this.underylingExceptionButton.ImageIndex = 0;
            this.underylingExceptionButton.Name = "underylingExceptionButton";
            this.underylingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underylingExceptionButton_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this.errorOccurredWizardPage;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton,
            this.underylingExceptionButton});
            this.barManager.MaxItemId = 5;
            // 
            // barDockControl1
            // 
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
            this.barDockControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl1.Appearance.Image")));
            this.barDockControl1.CausesValidation = false;
            // 
            // barDockControl2
            // 
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
            this.barDockControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl2.Appearance.Image")));
            this.barDockControl2.CausesValidation = false;
            // 
            // barDockControl3
            // 
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
            this.barDockControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl3.Appearance.Image")));
            this.barDockControl3.CausesValidation = false;
            // 
            // barDockControl4
            // 
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
            this.barDockControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl4.Appearance.Image")));
            this.barDockControl4.CausesValidation = false;
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.CueText = null;
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
            this.errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode")));
            this.errorTextMemoEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            this.errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // fieldAssociationsWizardPage
            // 
            resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
            this.fieldAssociationsWizardPage.Controls.Add(this.tableLayoutPanel1);
            this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.myPanelControl1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            this.groupControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControl1.Appearance.GradientMode")));
            this.groupControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.Appearance.Image")));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Controls.Add(this.associationsTreeView);
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // associationsTreeView
            // 
            resources.ApplyResources(this.associationsTreeView, "associationsTreeView");
            this.associationsTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("associationsTreeView.Appearance.HideSelectionRow.BackColor")));
            this.associationsTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("associationsTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.associationsTreeView.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("associationsTreeView.Appearance.HideSelectionRow.GradientMode")));
            this.associationsTreeView.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("associationsTreeView.Appearance.HideSelectionRow.Image")));
            this.associationsTreeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.associationsTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("associationsTreeView.Appearance.SelectedRow.BackColor")));
            this.associationsTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("associationsTreeView.Appearance.SelectedRow.BackColor2")));
            this.associationsTreeView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("associationsTreeView.Appearance.SelectedRow.GradientMode")));
            this.associationsTreeView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("associationsTreeView.Appearance.SelectedRow.Image")));
            this.associationsTreeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.associationsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnSource,
            this.treeListColumnDestination});
            this.associationsTreeView.Name = "associationsTreeView";
            this.associationsTreeView.OptionsBehavior.Editable = false;
            this.associationsTreeView.OptionsBehavior.ResizeNodes = false;
            this.associationsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.associationsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.associationsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.associationsTreeView.OptionsSelection.MultiSelect = true;
            this.associationsTreeView.OptionsView.ShowFocusedFrame = false;
            this.associationsTreeView.OptionsView.ShowHorzLines = false;
            this.associationsTreeView.OptionsView.ShowIndicator = false;
            this.associationsTreeView.OptionsView.ShowRoot = false;
            this.associationsTreeView.OptionsView.ShowVertLines = false;
            this.associationsTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.associationsTreeView_FocusedNodeChanged);
            this.associationsTreeView.SelectionChanged += new System.EventHandler(this.associationsTreeView_SelectionChanged);
            // 
            // treeListColumnSource
            // 
            resources.ApplyResources(this.treeListColumnSource, "treeListColumnSource");
            this.treeListColumnSource.FieldName = "Source";
            this.treeListColumnSource.Name = "treeListColumnSource";
            // 
            // treeListColumnDestination
            // 
            resources.ApplyResources(this.treeListColumnDestination, "treeListColumnDestination");
            this.treeListColumnDestination.FieldName = "Destination";
            this.treeListColumnDestination.Name = "treeListColumnDestination";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl2.Appearance.BackColor")));
            this.groupControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControl2.Appearance.GradientMode")));
            this.groupControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("groupControl2.Appearance.Image")));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Controls.Add(this.associationOptionsPanel);
            this.groupControl2.HasPadding = true;
            this.groupControl2.Name = "groupControl2";
            // 
            // associationOptionsPanel
            // 
            resources.ApplyResources(this.associationOptionsPanel, "associationOptionsPanel");
            this.associationOptionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.associationOptionsPanel.Controls.Add(this.htmlEncodeTextCheckBox);
            this.associationOptionsPanel.Controls.Add(this.associationsFormatHtmlMultiLineCheckBox);
            this.associationOptionsPanel.Controls.Add(this.detectUrlsCheckBox);
            this.associationOptionsPanel.Controls.Add(this.associationsTrimWhiteSpacesCheckBox);
            this.associationOptionsPanel.Name = "associationOptionsPanel";
            // 
            // htmlEncodeTextCheckBox
            // 
            resources.ApplyResources(this.htmlEncodeTextCheckBox, "htmlEncodeTextCheckBox");
            this.htmlEncodeTextCheckBox.Name = "htmlEncodeTextCheckBox";
            this.htmlEncodeTextCheckBox.Properties.AccessibleDescription = resources.GetString("htmlEncodeTextCheckBox.Properties.AccessibleDescription");
            this.htmlEncodeTextCheckBox.Properties.AccessibleName = resources.GetString("htmlEncodeTextCheckBox.Properties.AccessibleName");
            this.htmlEncodeTextCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("htmlEncodeTextCheckBox.Properties.Appearance.Font")));
            this.htmlEncodeTextCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("htmlEncodeTextCheckBox.Properties.Appearance.GradientMode")));
            this.htmlEncodeTextCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("htmlEncodeTextCheckBox.Properties.Appearance.Image")));
            this.htmlEncodeTextCheckBox.Properties.Appearance.Options.UseFont = true;
            this.htmlEncodeTextCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("htmlEncodeTextCheckBox.Properties.AutoHeight")));
            this.htmlEncodeTextCheckBox.Properties.AutoWidth = true;
            this.htmlEncodeTextCheckBox.Properties.Caption = resources.GetString("htmlEncodeTextCheckBox.Properties.Caption");
            this.htmlEncodeTextCheckBox.Properties.DisplayValueChecked = resources.GetString("htmlEncodeTextCheckBox.Properties.DisplayValueChecked");
            this.htmlEncodeTextCheckBox.Properties.DisplayValueGrayed = resources.GetString("htmlEncodeTextCheckBox.Properties.DisplayValueGrayed");
            this.htmlEncodeTextCheckBox.Properties.DisplayValueUnchecked = resources.GetString("htmlEncodeTextCheckBox.Properties.DisplayValueUnchecked");
            this.htmlEncodeTextCheckBox.CheckedChanged += new System.EventHandler(this.htmlEncodeTextCheckBox_CheckedChanged);
            // 
            // associationsFormatHtmlMultiLineCheckBox
            // 
            resources.ApplyResources(this.associationsFormatHtmlMultiLineCheckBox, "associationsFormatHtmlMultiLineCheckBox");
            this.associationsFormatHtmlMultiLineCheckBox.Name = "associationsFormatHtmlMultiLineCheckBox";
            this.associationsFormatHtmlMultiLineCheckBox.Properties.AccessibleDescription = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.AccessibleDescription");
            this.associationsFormatHtmlMultiLineCheckBox.Properties.AccessibleName = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.AccessibleName");
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font")));
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.GradientMode")));
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Image")));
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Options.UseFont = true;
            this.associationsFormatHtmlMultiLineCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("associationsFormatHtmlMultiLineCheckBox.Properties.AutoHeight")));
            this.associationsFormatHtmlMultiLineCheckBox.Properties.AutoWidth = true;
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Caption = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.Caption");
            this.associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueChecked = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueChecked");
            this.associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueGrayed = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueGrayed");
            this.associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueUnchecked = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.DisplayValueUnchecked");
            this.associationsFormatHtmlMultiLineCheckBox.CheckedChanged += new System.EventHandler(this.associationsFormatHtmlMultiLineCheckBox_CheckedChanged);
            // 
            // detectUrlsCheckBox
            // 
            resources.ApplyResources(this.detectUrlsCheckBox, "detectUrlsCheckBox");
            this.detectUrlsCheckBox.Name = "detectUrlsCheckBox";
            this.detectUrlsCheckBox.Properties.AccessibleDescription = resources.GetString("detectUrlsCheckBox.Properties.AccessibleDescription");
            this.detectUrlsCheckBox.Properties.AccessibleName = resources.GetString("detectUrlsCheckBox.Properties.AccessibleName");
            this.detectUrlsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("detectUrlsCheckBox.Properties.Appearance.Font")));
            this.detectUrlsCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("detectUrlsCheckBox.Properties.Appearance.GradientMode")));
            this.detectUrlsCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("detectUrlsCheckBox.Properties.Appearance.Image")));
            this.detectUrlsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.detectUrlsCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("detectUrlsCheckBox.Properties.AutoHeight")));
            this.detectUrlsCheckBox.Properties.AutoWidth = true;
            this.detectUrlsCheckBox.Properties.Caption = resources.GetString("detectUrlsCheckBox.Properties.Caption");
            this.detectUrlsCheckBox.Properties.DisplayValueChecked = resources.GetString("detectUrlsCheckBox.Properties.DisplayValueChecked");
            this.detectUrlsCheckBox.Properties.DisplayValueGrayed = resources.GetString("detectUrlsCheckBox.Properties.DisplayValueGrayed");
            this.detectUrlsCheckBox.Properties.DisplayValueUnchecked = resources.GetString("detectUrlsCheckBox.Properties.DisplayValueUnchecked");
            this.detectUrlsCheckBox.CheckedChanged += new System.EventHandler(this.detectUrlsCheckBox_CheckedChanged);
            // 
            // associationsTrimWhiteSpacesCheckBox
            // 
            resources.ApplyResources(this.associationsTrimWhiteSpacesCheckBox, "associationsTrimWhiteSpacesCheckBox");
            this.associationsTrimWhiteSpacesCheckBox.Name = "associationsTrimWhiteSpacesCheckBox";
            this.associationsTrimWhiteSpacesCheckBox.Properties.AccessibleDescription = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.AccessibleDescription");
            this.associationsTrimWhiteSpacesCheckBox.Properties.AccessibleName = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.AccessibleName");
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font")));
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("associationsTrimWhiteSpacesCheckBox.Properties.Appearance.GradientMode")));
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Image")));
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.associationsTrimWhiteSpacesCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("associationsTrimWhiteSpacesCheckBox.Properties.AutoHeight")));
            this.associationsTrimWhiteSpacesCheckBox.Properties.AutoWidth = true;
            this.associationsTrimWhiteSpacesCheckBox.Properties.Caption = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.Caption");
            this.associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueChecked = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueChecked");
            this.associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueGrayed = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueGrayed");
            this.associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueUnchecked = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.DisplayValueUnchecked");
            this.associationsTrimWhiteSpacesCheckBox.CheckedChanged += new System.EventHandler(this.associationsTrimWhiteSpacesCheckBox_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.sourceTabControl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.destinationTabControl, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // sourceTabControl
            // 
            resources.ApplyResources(this.sourceTabControl, "sourceTabControl");
            this.sourceTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("sourceTabControl.AppearancePage.Header.Font")));
            this.sourceTabControl.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceTabControl.AppearancePage.Header.GradientMode")));
            this.sourceTabControl.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("sourceTabControl.AppearancePage.Header.Image")));
            this.sourceTabControl.AppearancePage.Header.Options.UseFont = true;
            this.sourceTabControl.Name = "sourceTabControl";
            this.sourceTabControl.SelectedTabPage = this.sourceFieldsTabPage;
            this.sourceTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.sourceFieldsTabPage,
            this.sourceMacrosTabPage});
            this.sourceTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.sourceTabControl_SelectedPageChanged);
            // 
            // sourceFieldsTabPage
            // 
            resources.ApplyResources(this.sourceFieldsTabPage, "sourceFieldsTabPage");
            this.sourceFieldsTabPage.Controls.Add(this.sourceFieldsTreeView);
            this.sourceFieldsTabPage.Name = "sourceFieldsTabPage";
            // 
            // sourceFieldsTreeView
            // 
            resources.ApplyResources(this.sourceFieldsTreeView, "sourceFieldsTreeView");
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor")));
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.GradientMode")));
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.Image")));
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.sourceFieldsTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.BackColor")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.BackColor2")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.GradientMode")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.Image")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.sourceFieldsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5});
            this.sourceFieldsTreeView.Name = "sourceFieldsTreeView";
            this.sourceFieldsTreeView.OptionsBehavior.Editable = false;
            this.sourceFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            this.sourceFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.sourceFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.sourceFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sourceFieldsTreeView.OptionsView.ShowColumns = false;
            this.sourceFieldsTreeView.OptionsView.ShowFocusedFrame = false;
            this.sourceFieldsTreeView.OptionsView.ShowHorzLines = false;
            this.sourceFieldsTreeView.OptionsView.ShowIndicator = false;
            this.sourceFieldsTreeView.OptionsView.ShowRoot = false;
            this.sourceFieldsTreeView.OptionsView.ShowVertLines = false;
            this.sourceFieldsTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.sourceFieldsTreeView_FocusedNodeChanged);
            this.sourceFieldsTreeView.SelectionChanged += new System.EventHandler(this.sourceFieldsTreeView_SelectionChanged);
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "Name";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // sourceMacrosTabPage
            // 
            resources.ApplyResources(this.sourceMacrosTabPage, "sourceMacrosTabPage");
            this.sourceMacrosTabPage.Controls.Add(this.sourceMacrosTreeView);
            this.sourceMacrosTabPage.Name = "sourceMacrosTabPage";
            // 
            // sourceMacrosTreeView
            // 
            resources.ApplyResources(this.sourceMacrosTreeView, "sourceMacrosTreeView");
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor")));
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.GradientMode")));
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.Image")));
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.sourceMacrosTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.BackColor")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.BackColor2")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.GradientMode")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.Image")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.sourceMacrosTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn6});
            this.sourceMacrosTreeView.Name = "sourceMacrosTreeView";
            this.sourceMacrosTreeView.OptionsBehavior.Editable = false;
            this.sourceMacrosTreeView.OptionsBehavior.ResizeNodes = false;
            this.sourceMacrosTreeView.OptionsMenu.EnableColumnMenu = false;
            this.sourceMacrosTreeView.OptionsMenu.EnableFooterMenu = false;
            this.sourceMacrosTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sourceMacrosTreeView.OptionsView.ShowColumns = false;
            this.sourceMacrosTreeView.OptionsView.ShowFocusedFrame = false;
            this.sourceMacrosTreeView.OptionsView.ShowHorzLines = false;
            this.sourceMacrosTreeView.OptionsView.ShowIndicator = false;
            this.sourceMacrosTreeView.OptionsView.ShowRoot = false;
            this.sourceMacrosTreeView.OptionsView.ShowVertLines = false;
            this.sourceMacrosTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.sourceMacrosTreeView_FocusedNodeChanged);
            this.sourceMacrosTreeView.SelectionChanged += new System.EventHandler(this.sourceMacrosTreeView_SelectionChanged);
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "Name";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // destinationTabControl
            // 
            resources.ApplyResources(this.destinationTabControl, "destinationTabControl");
            this.destinationTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("destinationTabControl.AppearancePage.Header.Font")));
            this.destinationTabControl.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("destinationTabControl.AppearancePage.Header.GradientMode")));
            this.destinationTabControl.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("destinationTabControl.AppearancePage.Header.Image")));
            this.destinationTabControl.AppearancePage.Header.Options.UseFont = true;
            this.destinationTabControl.Name = "destinationTabControl";
            this.destinationTabControl.SelectedTabPage = this.destinationFieldsTabPage;
            this.destinationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.destinationFieldsTabPage,
            this.destinationAttributesTabPage});
            this.destinationTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.destinationTabControl_SelectedPageChanged);
            // 
            // destinationFieldsTabPage
            // 
            resources.ApplyResources(this.destinationFieldsTabPage, "destinationFieldsTabPage");
            this.destinationFieldsTabPage.Controls.Add(this.destinationFieldsTreeView);
            this.destinationFieldsTabPage.Name = "destinationFieldsTabPage";
            // 
            // destinationFieldsTreeView
            // 
            resources.ApplyResources(this.destinationFieldsTreeView, "destinationFieldsTreeView");
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor")));
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.GradientMode")));
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.Image")));
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.destinationFieldsTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.BackColor")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.BackColor2")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.GradientMode")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.Image")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.destinationFieldsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4});
            this.destinationFieldsTreeView.Name = "destinationFieldsTreeView";
            this.destinationFieldsTreeView.OptionsBehavior.Editable = false;
            this.destinationFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            this.destinationFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.destinationFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.destinationFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.destinationFieldsTreeView.OptionsView.ShowColumns = false;
            this.destinationFieldsTreeView.OptionsView.ShowFocusedFrame = false;
            this.destinationFieldsTreeView.OptionsView.ShowHorzLines = false;
            this.destinationFieldsTreeView.OptionsView.ShowIndicator = false;
            this.destinationFieldsTreeView.OptionsView.ShowRoot = false;
            this.destinationFieldsTreeView.OptionsView.ShowVertLines = false;
            this.destinationFieldsTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.destinationFieldsTreeView_FocusedNodeChanged);
            this.destinationFieldsTreeView.SelectionChanged += new System.EventHandler(this.destinationFieldsTreeView_SelectionChanged);
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "Name";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // destinationAttributesTabPage
            // 
            resources.ApplyResources(this.destinationAttributesTabPage, "destinationAttributesTabPage");
            this.destinationAttributesTabPage.Controls.Add(this.attributeTypeComboBox);
            this.destinationAttributesTabPage.Controls.Add(this.attributeNameComboBox);
            this.destinationAttributesTabPage.Controls.Add(this.labelControl12);
            this.destinationAttributesTabPage.Controls.Add(this.labelControl11);
            this.destinationAttributesTabPage.Name = "destinationAttributesTabPage";
            // 
            // attributeTypeComboBox
            // 
            resources.ApplyResources(this.attributeTypeComboBox, "attributeTypeComboBox");
            this.attributeTypeComboBox.Name = "attributeTypeComboBox";
            this.attributeTypeComboBox.Properties.AccessibleDescription = resources.GetString("attributeTypeComboBox.Properties.AccessibleDescription");
            this.attributeTypeComboBox.Properties.AccessibleName = resources.GetString("attributeTypeComboBox.Properties.AccessibleName");
            this.attributeTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeTypeComboBox.Properties.Appearance.Font")));
            this.attributeTypeComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributeTypeComboBox.Properties.Appearance.GradientMode")));
            this.attributeTypeComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("attributeTypeComboBox.Properties.Appearance.Image")));
            this.attributeTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.attributeTypeComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("attributeTypeComboBox.Properties.AutoHeight")));
            this.attributeTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attributeTypeComboBox.Properties.Buttons"))))});
            this.attributeTypeComboBox.Properties.DropDownRows = 20;
            this.attributeTypeComboBox.Properties.NullValuePrompt = resources.GetString("attributeTypeComboBox.Properties.NullValuePrompt");
            this.attributeTypeComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("attributeTypeComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.attributeTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.attributeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attributeTypeComboBox_SelectedIndexChanged_1);
            // 
            // attributeNameComboBox
            // 
            resources.ApplyResources(this.attributeNameComboBox, "attributeNameComboBox");
            this.attributeNameComboBox.Name = "attributeNameComboBox";
            this.attributeNameComboBox.Properties.AccessibleDescription = resources.GetString("attributeNameComboBox.Properties.AccessibleDescription");
            this.attributeNameComboBox.Properties.AccessibleName = resources.GetString("attributeNameComboBox.Properties.AccessibleName");
            this.attributeNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeNameComboBox.Properties.Appearance.Font")));
            this.attributeNameComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributeNameComboBox.Properties.Appearance.GradientMode")));
            this.attributeNameComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("attributeNameComboBox.Properties.Appearance.Image")));
            this.attributeNameComboBox.Properties.Appearance.Options.UseFont = true;
            this.attributeNameComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("attributeNameComboBox.Properties.AutoHeight")));
            this.attributeNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attributeNameComboBox.Properties.Buttons"))))});
            this.attributeNameComboBox.Properties.DropDownRows = 20;
            this.attributeNameComboBox.Properties.NullValuePrompt = resources.GetString("attributeNameComboBox.Properties.NullValuePrompt");
            this.attributeNameComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("attributeNameComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.attributeNameComboBox.SelectedIndexChanged += new System.EventHandler(this.attributeNameComboBox_SelectedIndexChanged);
            this.attributeNameComboBox.EditValueChanged += new System.EventHandler(this.attributeNameComboBox_EditValueChanged);
            this.attributeNameComboBox.TextChanged += new System.EventHandler(this.attributeNameComboBox_TextChanged);
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl12.Appearance.DisabledImage")));
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl12.Appearance.GradientMode")));
            this.labelControl12.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl12.Appearance.HoverImage")));
            this.labelControl12.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl12.Appearance.Image")));
            this.labelControl12.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl12.Appearance.PressedImage")));
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.DisabledImage")));
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.HoverImage")));
            this.labelControl11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.Image")));
            this.labelControl11.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.PressedImage")));
            this.labelControl11.Name = "labelControl11";
            // 
            // myPanelControl1
            // 
            resources.ApplyResources(this.myPanelControl1, "myPanelControl1");
            this.myPanelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myPanelControl1.Appearance.BackColor")));
            this.myPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myPanelControl1.Appearance.GradientMode")));
            this.myPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myPanelControl1.Appearance.Image")));
            this.myPanelControl1.Appearance.Options.UseBackColor = true;
            this.myPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl1.Controls.Add(this.buttonRemove);
            this.myPanelControl1.Controls.Add(this.buttonConnect);
            this.myPanelControl1.Name = "myPanelControl1";
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonRemove.Appearance.GradientMode")));
            this.buttonRemove.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Appearance.Image")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConnect.Appearance.Font")));
            this.buttonConnect.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonConnect.Appearance.GradientMode")));
            this.buttonConnect.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonConnect.Appearance.Image")));
            this.buttonConnect.Appearance.Options.UseFont = true;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.WantDrawFocusRectangle = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // destinationWizardPage
            // 
            resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
            this.destinationWizardPage.Controls.Add(this.testCasesNameSuffixTextBox);
            this.destinationWizardPage.Controls.Add(this.testCasesNamePrefixTextBox);
            this.destinationWizardPage.Controls.Add(this.parentTestSuitTextBox);
            this.destinationWizardPage.Controls.Add(this.labelControl9);
            this.destinationWizardPage.Controls.Add(this.labelControl8);
            this.destinationWizardPage.Controls.Add(this.labelControl7);
            this.destinationWizardPage.Controls.Add(this.labelControl5);
            this.destinationWizardPage.Name = "destinationWizardPage";
            // 
            // testCasesNameSuffixTextBox
            // 
            resources.ApplyResources(this.testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
            this.testCasesNameSuffixTextBox.Bold = false;
            this.testCasesNameSuffixTextBox.CueText = null;
            this.testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
            this.testCasesNameSuffixTextBox.Properties.AccessibleDescription = resources.GetString("testCasesNameSuffixTextBox.Properties.AccessibleDescription");
            this.testCasesNameSuffixTextBox.Properties.AccessibleName = resources.GetString("testCasesNameSuffixTextBox.Properties.AccessibleName");
            this.testCasesNameSuffixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Font")));
            this.testCasesNameSuffixTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.GradientMode")));
            this.testCasesNameSuffixTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Image")));
            this.testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNameSuffixTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.AutoHeight")));
            this.testCasesNameSuffixTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.AutoComplete")));
            this.testCasesNameSuffixTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.BeepOnError")));
            this.testCasesNameSuffixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNameSuffixTextBox.Properties.Mask.EditMask");
            this.testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.testCasesNameSuffixTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.MaskType")));
            this.testCasesNameSuffixTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.PlaceHolder")));
            this.testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral")));
            this.testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders")));
            this.testCasesNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNameSuffixTextBox.Properties.NullValuePrompt");
            this.testCasesNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // testCasesNamePrefixTextBox
            // 
            resources.ApplyResources(this.testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
            this.testCasesNamePrefixTextBox.Bold = false;
            this.testCasesNamePrefixTextBox.CueText = null;
            this.testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
            this.testCasesNamePrefixTextBox.Properties.AccessibleDescription = resources.GetString("testCasesNamePrefixTextBox.Properties.AccessibleDescription");
            this.testCasesNamePrefixTextBox.Properties.AccessibleName = resources.GetString("testCasesNamePrefixTextBox.Properties.AccessibleName");
            this.testCasesNamePrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Font")));
            this.testCasesNamePrefixTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.GradientMode")));
            this.testCasesNamePrefixTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Image")));
            this.testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNamePrefixTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.AutoHeight")));
            this.testCasesNamePrefixTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.AutoComplete")));
            this.testCasesNamePrefixTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.BeepOnError")));
            this.testCasesNamePrefixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNamePrefixTextBox.Properties.Mask.EditMask");
            this.testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.testCasesNamePrefixTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.MaskType")));
            this.testCasesNamePrefixTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.PlaceHolder")));
            this.testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral")));
            this.testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders")));
            this.testCasesNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNamePrefixTextBox.Properties.NullValuePrompt");
            this.testCasesNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // parentTestSuitTextBox
            // 
            resources.ApplyResources(this.parentTestSuitTextBox, "parentTestSuitTextBox");
            this.parentTestSuitTextBox.Bold = false;
            this.parentTestSuitTextBox.CueText = null;
            this.parentTestSuitTextBox.Name = "parentTestSuitTextBox";
            this.parentTestSuitTextBox.Properties.AccessibleDescription = resources.GetString("parentTestSuitTextBox.Properties.AccessibleDescription");
            this.parentTestSuitTextBox.Properties.AccessibleName = resources.GetString("parentTestSuitTextBox.Properties.AccessibleName");
            this.parentTestSuitTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Font")));
            this.parentTestSuitTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("parentTestSuitTextBox.Properties.Appearance.GradientMode")));
            this.parentTestSuitTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Image")));
            this.parentTestSuitTextBox.Properties.Appearance.Options.UseFont = true;
            this.parentTestSuitTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.AutoHeight")));
            this.parentTestSuitTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.AutoComplete")));
            this.parentTestSuitTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.BeepOnError")));
            this.parentTestSuitTextBox.Properties.Mask.EditMask = resources.GetString("parentTestSuitTextBox.Properties.Mask.EditMask");
            this.parentTestSuitTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.parentTestSuitTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.MaskType")));
            this.parentTestSuitTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.PlaceHolder")));
            this.parentTestSuitTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.SaveLiteral")));
            this.parentTestSuitTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.ShowPlaceHolders")));
            this.parentTestSuitTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.parentTestSuitTextBox.Properties.NullValuePrompt = resources.GetString("parentTestSuitTextBox.Properties.NullValuePrompt");
            this.parentTestSuitTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("parentTestSuitTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.parentTestSuitTextBox.Properties.ReadOnly = true;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.DisabledImage")));
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
            this.labelControl8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.HoverImage")));
            this.labelControl8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.Image")));
            this.labelControl8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.PressedImage")));
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.DisabledImage")));
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.HoverImage")));
            this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
            this.labelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.PressedImage")));
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl5.Name = "labelControl5";
            // 
            // tableSelectionWizardPage
            // 
            resources.ApplyResources(this.tableSelectionWizardPage, "tableSelectionWizardPage");
            this.tableSelectionWizardPage.Controls.Add(this.groupControl3);
            this.tableSelectionWizardPage.Controls.Add(this.tableListView);
            this.tableSelectionWizardPage.Controls.Add(this.rangeRadioButton);
            this.tableSelectionWizardPage.Controls.Add(this.tableRadioButton);
            this.tableSelectionWizardPage.Controls.Add(this.myLabelControl1);
            this.tableSelectionWizardPage.Controls.Add(this.previewGrid);
            this.tableSelectionWizardPage.Name = "tableSelectionWizardPage";
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.rowCountControl);
            this.groupControl3.Controls.Add(this.columnCountControl);
            this.groupControl3.Controls.Add(this.startColumnIndexControl);
            this.groupControl3.Controls.Add(this.startRowIndexControl);
            this.groupControl3.Controls.Add(this.firstRowContainsHeadlineCheckBox);
            this.groupControl3.Controls.Add(this.myLabelControl7);
            this.groupControl3.Controls.Add(this.myLabelControl6);
            this.groupControl3.Controls.Add(this.myLabelControl5);
            this.groupControl3.Controls.Add(this.myLabelControl4);
            this.groupControl3.Controls.Add(this.myLabelControl3);
            this.groupControl3.Controls.Add(this.myLabelControl2);
            this.groupControl3.HasPadding = true;
            this.groupControl3.Name = "groupControl3";
            // 
            // rowCountControl
            // 
            resources.ApplyResources(this.rowCountControl, "rowCountControl");
            this.rowCountControl.Name = "rowCountControl";
            this.rowCountControl.Properties.AccessibleDescription = resources.GetString("rowCountControl.Properties.AccessibleDescription");
            this.rowCountControl.Properties.AccessibleName = resources.GetString("rowCountControl.Properties.AccessibleName");
            this.rowCountControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rowCountControl.Properties.Appearance.Font")));
            this.rowCountControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rowCountControl.Properties.Appearance.GradientMode")));
            this.rowCountControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rowCountControl.Properties.Appearance.Image")));
            this.rowCountControl.Properties.Appearance.Options.UseFont = true;
            this.rowCountControl.Properties.AutoHeight = ((bool)(resources.GetObject("rowCountControl.Properties.AutoHeight")));
            this.rowCountControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rowCountControl.Properties.IsFloatValue = false;
            this.rowCountControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rowCountControl.Properties.Mask.AutoComplete")));
            this.rowCountControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("rowCountControl.Properties.Mask.BeepOnError")));
            this.rowCountControl.Properties.Mask.EditMask = resources.GetString("rowCountControl.Properties.Mask.EditMask");
            this.rowCountControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rowCountControl.Properties.Mask.IgnoreMaskBlank")));
            this.rowCountControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rowCountControl.Properties.Mask.MaskType")));
            this.rowCountControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("rowCountControl.Properties.Mask.PlaceHolder")));
            this.rowCountControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("rowCountControl.Properties.Mask.SaveLiteral")));
            this.rowCountControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rowCountControl.Properties.Mask.ShowPlaceHolders")));
            this.rowCountControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rowCountControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.rowCountControl.Properties.MaxValue = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.rowCountControl.Properties.NullValuePrompt = resources.GetString("rowCountControl.Properties.NullValuePrompt");
            this.rowCountControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("rowCountControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // columnCountControl
            // 
            resources.ApplyResources(this.columnCountControl, "columnCountControl");
            this.columnCountControl.Name = "columnCountControl";
            this.columnCountControl.Properties.AccessibleDescription = resources.GetString("columnCountControl.Properties.AccessibleDescription");
            this.columnCountControl.Properties.AccessibleName = resources.GetString("columnCountControl.Properties.AccessibleName");
            this.columnCountControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("columnCountControl.Properties.Appearance.Font")));
            this.columnCountControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("columnCountControl.Properties.Appearance.GradientMode")));
            this.columnCountControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("columnCountControl.Properties.Appearance.Image")));
            this.columnCountControl.Properties.Appearance.Options.UseFont = true;
            this.columnCountControl.Properties.AutoHeight = ((bool)(resources.GetObject("columnCountControl.Properties.AutoHeight")));
            this.columnCountControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.columnCountControl.Properties.IsFloatValue = false;
            this.columnCountControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("columnCountControl.Properties.Mask.AutoComplete")));
            this.columnCountControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("columnCountControl.Properties.Mask.BeepOnError")));
            this.columnCountControl.Properties.Mask.EditMask = resources.GetString("columnCountControl.Properties.Mask.EditMask");
            this.columnCountControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("columnCountControl.Properties.Mask.IgnoreMaskBlank")));
            this.columnCountControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("columnCountControl.Properties.Mask.MaskType")));
            this.columnCountControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("columnCountControl.Properties.Mask.PlaceHolder")));
            this.columnCountControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("columnCountControl.Properties.Mask.SaveLiteral")));
            this.columnCountControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("columnCountControl.Properties.Mask.ShowPlaceHolders")));
            this.columnCountControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("columnCountControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.columnCountControl.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.columnCountControl.Properties.NullValuePrompt = resources.GetString("columnCountControl.Properties.NullValuePrompt");
            this.columnCountControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("columnCountControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // startColumnIndexControl
            // 
            resources.ApplyResources(this.startColumnIndexControl, "startColumnIndexControl");
            this.startColumnIndexControl.Name = "startColumnIndexControl";
            this.startColumnIndexControl.Properties.AccessibleDescription = resources.GetString("startColumnIndexControl.Properties.AccessibleDescription");
            this.startColumnIndexControl.Properties.AccessibleName = resources.GetString("startColumnIndexControl.Properties.AccessibleName");
            this.startColumnIndexControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("startColumnIndexControl.Properties.Appearance.Font")));
            this.startColumnIndexControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("startColumnIndexControl.Properties.Appearance.GradientMode")));
            this.startColumnIndexControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("startColumnIndexControl.Properties.Appearance.Image")));
            this.startColumnIndexControl.Properties.Appearance.Options.UseFont = true;
            this.startColumnIndexControl.Properties.AutoHeight = ((bool)(resources.GetObject("startColumnIndexControl.Properties.AutoHeight")));
            this.startColumnIndexControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startColumnIndexControl.Properties.IsFloatValue = false;
            this.startColumnIndexControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("startColumnIndexControl.Properties.Mask.AutoComplete")));
            this.startColumnIndexControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("startColumnIndexControl.Properties.Mask.BeepOnError")));
            this.startColumnIndexControl.Properties.Mask.EditMask = resources.GetString("startColumnIndexControl.Properties.Mask.EditMask");
            this.startColumnIndexControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("startColumnIndexControl.Properties.Mask.IgnoreMaskBlank")));
            this.startColumnIndexControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("startColumnIndexControl.Properties.Mask.MaskType")));
            this.startColumnIndexControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("startColumnIndexControl.Properties.Mask.PlaceHolder")));
            this.startColumnIndexControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("startColumnIndexControl.Properties.Mask.SaveLiteral")));
            this.startColumnIndexControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("startColumnIndexControl.Properties.Mask.ShowPlaceHolders")));
            this.startColumnIndexControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("startColumnIndexControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.startColumnIndexControl.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.startColumnIndexControl.Properties.NullValuePrompt = resources.GetString("startColumnIndexControl.Properties.NullValuePrompt");
            this.startColumnIndexControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("startColumnIndexControl.Properties.NullValuePromptShowForEmptyValue")));
            this.startColumnIndexControl.ValueChanged += new System.EventHandler(this.startColumnIndexControl_ValueChanged);
            // 
            // startRowIndexControl
            // 
            resources.ApplyResources(this.startRowIndexControl, "startRowIndexControl");
            this.startRowIndexControl.MenuManager = this.barManager;
            this.startRowIndexControl.Name = "startRowIndexControl";
            this.startRowIndexControl.Properties.AccessibleDescription = resources.GetString("startRowIndexControl.Properties.AccessibleDescription");
            this.startRowIndexControl.Properties.AccessibleName = resources.GetString("startRowIndexControl.Properties.AccessibleName");
            this.startRowIndexControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("startRowIndexControl.Properties.Appearance.Font")));
            this.startRowIndexControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("startRowIndexControl.Properties.Appearance.GradientMode")));
            this.startRowIndexControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("startRowIndexControl.Properties.Appearance.Image")));
            this.startRowIndexControl.Properties.Appearance.Options.UseFont = true;
            this.startRowIndexControl.Properties.AutoHeight = ((bool)(resources.GetObject("startRowIndexControl.Properties.AutoHeight")));
            this.startRowIndexControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startRowIndexControl.Properties.IsFloatValue = false;
            this.startRowIndexControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("startRowIndexControl.Properties.Mask.AutoComplete")));
            this.startRowIndexControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("startRowIndexControl.Properties.Mask.BeepOnError")));
            this.startRowIndexControl.Properties.Mask.EditMask = resources.GetString("startRowIndexControl.Properties.Mask.EditMask");
            this.startRowIndexControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("startRowIndexControl.Properties.Mask.IgnoreMaskBlank")));
            this.startRowIndexControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("startRowIndexControl.Properties.Mask.MaskType")));
            this.startRowIndexControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("startRowIndexControl.Properties.Mask.PlaceHolder")));
            this.startRowIndexControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("startRowIndexControl.Properties.Mask.SaveLiteral")));
            this.startRowIndexControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("startRowIndexControl.Properties.Mask.ShowPlaceHolders")));
            this.startRowIndexControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("startRowIndexControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.startRowIndexControl.Properties.MaxValue = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.startRowIndexControl.Properties.NullValuePrompt = resources.GetString("startRowIndexControl.Properties.NullValuePrompt");
            this.startRowIndexControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("startRowIndexControl.Properties.NullValuePromptShowForEmptyValue")));
            this.startRowIndexControl.ValueChanged += new System.EventHandler(this.startRowIndexControl_ValueChanged);
            // 
            // firstRowContainsHeadlineCheckBox
            // 
            resources.ApplyResources(this.firstRowContainsHeadlineCheckBox, "firstRowContainsHeadlineCheckBox");
            this.firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
            this.firstRowContainsHeadlineCheckBox.Properties.AccessibleDescription = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.AccessibleDescription");
            this.firstRowContainsHeadlineCheckBox.Properties.AccessibleName = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.AccessibleName");
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.Appearance.Font")));
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.Appearance.GradientMode")));
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.Appearance.Image")));
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.Options.UseFont = true;
            this.firstRowContainsHeadlineCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.AutoHeight")));
            this.firstRowContainsHeadlineCheckBox.Properties.AutoWidth = true;
            this.firstRowContainsHeadlineCheckBox.Properties.Caption = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.Caption");
            this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueChecked = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueChecked");
            this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueGrayed = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueGrayed");
            this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueUnchecked = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueUnchecked");
            this.firstRowContainsHeadlineCheckBox.CheckedChanged += new System.EventHandler(this.firstRowContainsHeadlineCheckBox_CheckedChanged);
            // 
            // myLabelControl7
            // 
            resources.ApplyResources(this.myLabelControl7, "myLabelControl7");
            this.myLabelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl7.Appearance.DisabledImage")));
            this.myLabelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl7.Appearance.Font")));
            this.myLabelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl7.Appearance.ForeColor")));
            this.myLabelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl7.Appearance.GradientMode")));
            this.myLabelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl7.Appearance.HoverImage")));
            this.myLabelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl7.Appearance.Image")));
            this.myLabelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl7.Appearance.PressedImage")));
            this.myLabelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl7.Name = "myLabelControl7";
            // 
            // myLabelControl6
            // 
            resources.ApplyResources(this.myLabelControl6, "myLabelControl6");
            this.myLabelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl6.Appearance.DisabledImage")));
            this.myLabelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl6.Appearance.Font")));
            this.myLabelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl6.Appearance.ForeColor")));
            this.myLabelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl6.Appearance.GradientMode")));
            this.myLabelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl6.Appearance.HoverImage")));
            this.myLabelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl6.Appearance.Image")));
            this.myLabelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl6.Appearance.PressedImage")));
            this.myLabelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl6.Name = "myLabelControl6";
            // 
            // myLabelControl5
            // 
            resources.ApplyResources(this.myLabelControl5, "myLabelControl5");
            this.myLabelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl5.Appearance.DisabledImage")));
            this.myLabelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl5.Appearance.Font")));
            this.myLabelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl5.Appearance.GradientMode")));
            this.myLabelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl5.Appearance.HoverImage")));
            this.myLabelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl5.Appearance.Image")));
            this.myLabelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl5.Appearance.PressedImage")));
            this.myLabelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl5.Name = "myLabelControl5";
            // 
            // myLabelControl4
            // 
            resources.ApplyResources(this.myLabelControl4, "myLabelControl4");
            this.myLabelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl4.Appearance.DisabledImage")));
            this.myLabelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl4.Appearance.Font")));
            this.myLabelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl4.Appearance.GradientMode")));
            this.myLabelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl4.Appearance.HoverImage")));
            this.myLabelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl4.Appearance.Image")));
            this.myLabelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl4.Appearance.PressedImage")));
            this.myLabelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl4.Name = "myLabelControl4";
            // 
            // myLabelControl3
            // 
            resources.ApplyResources(this.myLabelControl3, "myLabelControl3");
            this.myLabelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl3.Appearance.DisabledImage")));
            this.myLabelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl3.Appearance.Font")));
            this.myLabelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl3.Appearance.GradientMode")));
            this.myLabelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl3.Appearance.HoverImage")));
            this.myLabelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl3.Appearance.Image")));
            this.myLabelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl3.Appearance.PressedImage")));
            this.myLabelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl2
            // 
            resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
            this.myLabelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.DisabledImage")));
            this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            this.myLabelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl2.Appearance.GradientMode")));
            this.myLabelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.HoverImage")));
            this.myLabelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.Image")));
            this.myLabelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.PressedImage")));
            this.myLabelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl2.Name = "myLabelControl2";
            // 
            // tableListView
            // 
            resources.ApplyResources(this.tableListView, "tableListView");
            this.tableListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tableListView.Appearance.Font")));
            this.tableListView.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tableListView.Appearance.GradientMode")));
            this.tableListView.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("tableListView.Appearance.Image")));
            this.tableListView.Appearance.Options.UseFont = true;
            this.tableListView.Name = "tableListView";
            this.tableListView.SelectedIndexChanged += new System.EventHandler(this.tableListView_SelectedIndexChanged);
            // 
            // rangeRadioButton
            // 
            resources.ApplyResources(this.rangeRadioButton, "rangeRadioButton");
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.Properties.AccessibleDescription = resources.GetString("rangeRadioButton.Properties.AccessibleDescription");
            this.rangeRadioButton.Properties.AccessibleName = resources.GetString("rangeRadioButton.Properties.AccessibleName");
            this.rangeRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rangeRadioButton.Properties.Appearance.Font")));
            this.rangeRadioButton.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rangeRadioButton.Properties.Appearance.GradientMode")));
            this.rangeRadioButton.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rangeRadioButton.Properties.Appearance.Image")));
            this.rangeRadioButton.Properties.Appearance.Options.UseFont = true;
            this.rangeRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("rangeRadioButton.Properties.AutoHeight")));
            this.rangeRadioButton.Properties.AutoWidth = true;
            this.rangeRadioButton.Properties.Caption = resources.GetString("rangeRadioButton.Properties.Caption");
            this.rangeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rangeRadioButton.Properties.DisplayValueChecked = resources.GetString("rangeRadioButton.Properties.DisplayValueChecked");
            this.rangeRadioButton.Properties.DisplayValueGrayed = resources.GetString("rangeRadioButton.Properties.DisplayValueGrayed");
            this.rangeRadioButton.Properties.DisplayValueUnchecked = resources.GetString("rangeRadioButton.Properties.DisplayValueUnchecked");
            this.rangeRadioButton.Properties.RadioGroupIndex = 1;
            this.rangeRadioButton.TabStop = false;
            this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
            // 
            // tableRadioButton
            // 
            resources.ApplyResources(this.tableRadioButton, "tableRadioButton");
            this.tableRadioButton.Name = "tableRadioButton";
            this.tableRadioButton.Properties.AccessibleDescription = resources.GetString("tableRadioButton.Properties.AccessibleDescription");
            this.tableRadioButton.Properties.AccessibleName = resources.GetString("tableRadioButton.Properties.AccessibleName");
            this.tableRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tableRadioButton.Properties.Appearance.Font")));
            this.tableRadioButton.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tableRadioButton.Properties.Appearance.GradientMode")));
            this.tableRadioButton.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("tableRadioButton.Properties.Appearance.Image")));
            this.tableRadioButton.Properties.Appearance.Options.UseFont = true;
            this.tableRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("tableRadioButton.Properties.AutoHeight")));
            this.tableRadioButton.Properties.AutoWidth = true;
            this.tableRadioButton.Properties.Caption = resources.GetString("tableRadioButton.Properties.Caption");
            this.tableRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tableRadioButton.Properties.DisplayValueChecked = resources.GetString("tableRadioButton.Properties.DisplayValueChecked");
            this.tableRadioButton.Properties.DisplayValueGrayed = resources.GetString("tableRadioButton.Properties.DisplayValueGrayed");
            this.tableRadioButton.Properties.DisplayValueUnchecked = resources.GetString("tableRadioButton.Properties.DisplayValueUnchecked");
            this.tableRadioButton.Properties.RadioGroupIndex = 1;
            this.tableRadioButton.CheckedChanged += new System.EventHandler(this.tableRadioButton_CheckedChanged);
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.DisabledImage")));
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
            this.myLabelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.HoverImage")));
            this.myLabelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
            this.myLabelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.PressedImage")));
            this.myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // previewGrid
            // 
            resources.ApplyResources(this.previewGrid, "previewGrid");
            this.previewGrid.AllowUserToAddRows = false;
            this.previewGrid.AllowUserToDeleteRows = false;
            this.previewGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.previewGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.previewGrid.MultiSelect = false;
            this.previewGrid.Name = "previewGrid";
            // 
            // updatePreviewTimer
            // 
            this.updatePreviewTimer.Interval = 200;
            this.updatePreviewTimer.Tick += new System.EventHandler(this.updatePreviewTimer_Tick);
            // 
            // importBackgroundWorker
            // 
            this.importBackgroundWorker.WorkerReportsProgress = true;
            this.importBackgroundWorker.WorkerSupportsCancellation = true;
            this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
            this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
            this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
            // 
            // NewImportTestCasesFromExcelWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewImportTestCasesFromExcelWizardForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NewImportTestCasesFromExcelWizardForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NewImportTestCasesFromExcelWizardForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewImportTestCasesFromExcelWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.importTestCasesFromExcelWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.importTestCasesFromExcelWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.sourceSelectWizardPage.ResumeLayout(false);
            this.sourceSelectWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.processingWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.fieldAssociationsWizardPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.associationsTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.associationOptionsPanel)).EndInit();
            this.associationOptionsPanel.ResumeLayout(false);
            this.associationOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEncodeTextCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsFormatHtmlMultiLineCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detectUrlsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsTrimWhiteSpacesCheckBox.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceTabControl)).EndInit();
            this.sourceTabControl.ResumeLayout(false);
            this.sourceFieldsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceFieldsTreeView)).EndInit();
            this.sourceMacrosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceMacrosTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationTabControl)).EndInit();
            this.destinationTabControl.ResumeLayout(false);
            this.destinationFieldsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.destinationFieldsTreeView)).EndInit();
            this.destinationAttributesTabPage.ResumeLayout(false);
            this.destinationAttributesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributeNameComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).EndInit();
            this.myPanelControl1.ResumeLayout(false);
            this.destinationWizardPage.ResumeLayout(false);
            this.destinationWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).EndInit();
            this.tableSelectionWizardPage.ResumeLayout(false);
            this.tableSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowCountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnCountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startColumnIndexControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRowIndexControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRowContainsHeadlineCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
