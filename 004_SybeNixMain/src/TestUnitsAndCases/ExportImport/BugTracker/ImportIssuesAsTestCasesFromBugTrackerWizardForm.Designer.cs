using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

using SybeNix.Main.Helper.Base;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomButton;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker {

    public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm : ExtendedFormBase {

        #region Code

        /// <summary>
        /// Pages.AddRange, not Controls.Add, sets the step order; the four filter-kind check edits
        /// share radio group 1, so only one stays checked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm));
            this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.serverInfoTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.projectWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.projectComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl13 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.fieldAssociationsWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.associationsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumnSource = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDestination = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl2 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.associationOptionsPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.htmlEncodeTextCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.detectUrlsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.associationsFormatHtmlMultiLineCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.associationsTrimWhiteSpacesCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.sourceTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.sourceFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.sourceFieldsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.sourceMacrosTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.sourceMacrosTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.sourceTextTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.sourceTextTextEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.destinationTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.destinationFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.destinationFieldsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.destinationQuickRowsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.quickGroupFieldComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.quickStyleFieldTreeListControl = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.destinationAttributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attributeTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.attributeNameComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl12 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonSetStandardAssociations = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonConnect = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.selectIssuesWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.buttonIssueDetails = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.labelControl15 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.issuesTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buttonInvertSelection = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectNone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.importAttachmentsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.parentTestSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.queryWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.filterKindTitleTextEdit = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindStoredQueryComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.filterKindManualQueryComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindStoredQueryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindTitleCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindIDsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindManualQueryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panelControl2 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.filterKindIDsTextEdit = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverInfoTextBox.Properties)).BeginInit();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
            this.projectWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectComboBox.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.detectUrlsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsFormatHtmlMultiLineCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsTrimWhiteSpacesCheckBox.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTabControl)).BeginInit();
            this.sourceTabControl.SuspendLayout();
            this.sourceFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFieldsTreeView)).BeginInit();
            this.sourceMacrosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMacrosTreeView)).BeginInit();
            this.sourceTextTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTextTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationTabControl)).BeginInit();
            this.destinationTabControl.SuspendLayout();
            this.destinationFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFieldsTreeView)).BeginInit();
            this.destinationQuickRowsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quickGroupFieldComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickStyleFieldTreeListControl)).BeginInit();
            this.destinationAttributesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributeNameComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.selectIssuesWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.issuesTreeView)).BeginInit();
            this.destinationWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importAttachmentsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).BeginInit();
            this.queryWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            this.wizardControl.AllowTransitionAnimation = false;
            this.wizardControl.Controls.Add(this.welcomeWizardPage);
            this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
            this.wizardControl.Controls.Add(this.successWizardPage);
            this.wizardControl.Controls.Add(this.progressWizardPage);
            this.wizardControl.Controls.Add(this.projectWizardPage);
            this.wizardControl.Controls.Add(this.fieldAssociationsWizardPage);
            this.wizardControl.Controls.Add(this.selectIssuesWizardPage);
            this.wizardControl.Controls.Add(this.destinationWizardPage);
            this.wizardControl.Controls.Add(this.queryWizardPage);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.projectWizardPage,
            this.queryWizardPage,
            this.selectIssuesWizardPage,
            this.fieldAssociationsWizardPage,
            this.destinationWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.buttonConfigureBugTracker);
            this.welcomeWizardPage.Controls.Add(this.serverInfoTextBox);
            this.welcomeWizardPage.Controls.Add(this.labelControl14);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            // 
            // buttonConfigureBugTracker
            // 
            resources.ApplyResources(this.buttonConfigureBugTracker, "buttonConfigureBugTracker");
            this.buttonConfigureBugTracker.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureBugTracker.Appearance.Font")));
            this.buttonConfigureBugTracker.Appearance.Options.UseFont = true;
            this.buttonConfigureBugTracker.Name = "buttonConfigureBugTracker";
            this.buttonConfigureBugTracker.WantDrawFocusRectangle = true;
            this.buttonConfigureBugTracker.Click += new System.EventHandler(this.buttonConfigureBugTracker_Click);
            // 
            // serverInfoTextBox
            // 
            resources.ApplyResources(this.serverInfoTextBox, "serverInfoTextBox");
            this.serverInfoTextBox.Name = "serverInfoTextBox";
            this.serverInfoTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("serverInfoTextBox.Properties.Appearance.Font")));
            this.serverInfoTextBox.Properties.Appearance.Options.UseFont = true;
            this.serverInfoTextBox.Properties.NullValuePrompt = resources.GetString("serverInfoTextBox.Properties.NullValuePrompt");
            this.serverInfoTextBox.Properties.ReadOnly = true;
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl14.Name = "labelControl14";
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Controls.Add(this.optionsButton);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlLeft);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlRight);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlBottom);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlTop);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            // 
            // optionsButton
            // 
            resources.ApplyResources(this.optionsButton, "optionsButton");
            this.optionsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("optionsButton.Appearance.Font")));
            this.optionsButton.Appearance.Options.UseFont = true;
            this.optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.optionsButton.DropDownControl = this.optionsPopupMenu;
            this.optionsButton.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Image")));
            this.optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton)});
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
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this.errorOccurredWizardPage;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton});
            this.barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            // 
            // successWizardPage
            // 
            this.successWizardPage.Controls.Add(this.labelSuccessCount);
            this.successWizardPage.Controls.Add(this.pictureBox1);
            this.successWizardPage.Name = "successWizardPage";
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(this.labelSuccessCount, "labelSuccessCount");
            this.labelSuccessCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSuccessCount.Appearance.Font")));
            this.labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelSuccessCount.Name = "labelSuccessCount";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Controls.Add(this.progressBarMarquee);
            this.progressWizardPage.Controls.Add(this.statusLabel);
            this.progressWizardPage.Name = "progressWizardPage";
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources(this.progressBarMarquee, "progressBarMarquee");
            this.progressBarMarquee.Name = "progressBarMarquee";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("statusLabel.Appearance.Font")));
            this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.statusLabel.Name = "statusLabel";
            // 
            // projectWizardPage
            // 
            this.projectWizardPage.Controls.Add(this.projectComboBox);
            this.projectWizardPage.Controls.Add(this.labelControl13);
            this.projectWizardPage.Name = "projectWizardPage";
            resources.ApplyResources(this.projectWizardPage, "projectWizardPage");
            // 
            // projectComboBox
            // 
            resources.ApplyResources(this.projectComboBox, "projectComboBox");
            this.projectComboBox.Name = "projectComboBox";
            this.projectComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("projectComboBox.Properties.Appearance.Font")));
            this.projectComboBox.Properties.Appearance.Options.UseFont = true;
            this.projectComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("projectComboBox.Properties.Buttons"))))});
            this.projectComboBox.Properties.DropDownRows = 20;
            this.projectComboBox.Properties.NullValuePrompt = resources.GetString("projectComboBox.Properties.NullValuePrompt");
            this.projectComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.projectComboBox.SelectedIndexChanged += new System.EventHandler(this.projectComboBox_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // fieldAssociationsWizardPage
            // 
            this.fieldAssociationsWizardPage.Controls.Add(this.tableLayoutPanel1);
            this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 1, 0);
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
            this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Controls.Add(this.associationsTreeView);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // associationsTreeView
            // 
            resources.ApplyResources(this.associationsTreeView, "associationsTreeView");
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
            this.associationsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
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
            this.groupControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl2.Appearance.BackColor")));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Controls.Add(this.associationOptionsPanel);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.HasPadding = true;
            this.groupControl2.Name = "groupControl2";
            // 
            // associationOptionsPanel
            // 
            this.associationOptionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.associationOptionsPanel.Controls.Add(this.htmlEncodeTextCheckBox);
            this.associationOptionsPanel.Controls.Add(this.detectUrlsCheckBox);
            this.associationOptionsPanel.Controls.Add(this.associationsFormatHtmlMultiLineCheckBox);
            this.associationOptionsPanel.Controls.Add(this.associationsTrimWhiteSpacesCheckBox);
            resources.ApplyResources(this.associationOptionsPanel, "associationOptionsPanel");
            this.associationOptionsPanel.Name = "associationOptionsPanel";
            // 
            // htmlEncodeTextCheckBox
            // 
            resources.ApplyResources(this.htmlEncodeTextCheckBox, "htmlEncodeTextCheckBox");
            this.htmlEncodeTextCheckBox.Name = "htmlEncodeTextCheckBox";
            this.htmlEncodeTextCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("htmlEncodeTextCheckBox.Properties.Appearance.Font")));
            this.htmlEncodeTextCheckBox.Properties.Appearance.Options.UseFont = true;
            this.htmlEncodeTextCheckBox.Properties.AutoWidth = true;
            this.htmlEncodeTextCheckBox.Properties.Caption = resources.GetString("htmlEncodeTextCheckBox.Properties.Caption");
            this.htmlEncodeTextCheckBox.CheckedChanged += new System.EventHandler(this.htmlEncodeTextCheckBox_CheckedChanged);
            // 
            // detectUrlsCheckBox
            // 
            resources.ApplyResources(this.detectUrlsCheckBox, "detectUrlsCheckBox");
            this.detectUrlsCheckBox.Name = "detectUrlsCheckBox";
            this.detectUrlsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("detectUrlsCheckBox.Properties.Appearance.Font")));
            this.detectUrlsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.detectUrlsCheckBox.Properties.AutoWidth = true;
            this.detectUrlsCheckBox.Properties.Caption = resources.GetString("detectUrlsCheckBox.Properties.Caption");
            this.detectUrlsCheckBox.CheckedChanged += new System.EventHandler(this.detectUrlsCheckBox_CheckedChanged);
            // 
            // associationsFormatHtmlMultiLineCheckBox
            // 
            resources.ApplyResources(this.associationsFormatHtmlMultiLineCheckBox, "associationsFormatHtmlMultiLineCheckBox");
            this.associationsFormatHtmlMultiLineCheckBox.Name = "associationsFormatHtmlMultiLineCheckBox";
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font")));
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Options.UseFont = true;
            this.associationsFormatHtmlMultiLineCheckBox.Properties.AutoWidth = true;
            this.associationsFormatHtmlMultiLineCheckBox.Properties.Caption = resources.GetString("associationsFormatHtmlMultiLineCheckBox.Properties.Caption");
            this.associationsFormatHtmlMultiLineCheckBox.CheckedChanged += new System.EventHandler(this.associationsFormatHtmlMultiLineCheckBox_CheckedChanged);
            // 
            // associationsTrimWhiteSpacesCheckBox
            // 
            resources.ApplyResources(this.associationsTrimWhiteSpacesCheckBox, "associationsTrimWhiteSpacesCheckBox");
            this.associationsTrimWhiteSpacesCheckBox.MenuManager = this.barManager;
            this.associationsTrimWhiteSpacesCheckBox.Name = "associationsTrimWhiteSpacesCheckBox";
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font")));
            this.associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.associationsTrimWhiteSpacesCheckBox.Properties.AutoWidth = true;
            this.associationsTrimWhiteSpacesCheckBox.Properties.Caption = resources.GetString("associationsTrimWhiteSpacesCheckBox.Properties.Caption");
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
            this.sourceTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("sourceTabControl.AppearancePage.Header.Font")));
            this.sourceTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.sourceTabControl, "sourceTabControl");
            this.sourceTabControl.Name = "sourceTabControl";
            this.sourceTabControl.SelectedTabPage = this.sourceFieldsTabPage;
            this.sourceTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.sourceFieldsTabPage,
            this.sourceMacrosTabPage,
            this.sourceTextTabPage});
            this.sourceTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.sourceTabControl_SelectedPageChanged);
            // 
            // sourceFieldsTabPage
            // 
            this.sourceFieldsTabPage.Controls.Add(this.sourceFieldsTreeView);
            this.sourceFieldsTabPage.Name = "sourceFieldsTabPage";
            resources.ApplyResources(this.sourceFieldsTabPage, "sourceFieldsTabPage");
            // 
            // sourceFieldsTreeView
            // 
            resources.ApplyResources(this.sourceFieldsTreeView, "sourceFieldsTreeView");
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor")));
            this.sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.BackColor")));
            this.sourceFieldsTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceFieldsTreeView.Appearance.SelectedRow.BackColor2")));
            this.sourceFieldsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5});
            this.sourceFieldsTreeView.Name = "sourceFieldsTreeView";
            this.sourceFieldsTreeView.OptionsBehavior.Editable = false;
            this.sourceFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            this.sourceFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.sourceFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.sourceFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sourceFieldsTreeView.OptionsView.ShowColumns = false;
            this.sourceFieldsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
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
            this.sourceMacrosTabPage.Controls.Add(this.sourceMacrosTreeView);
            this.sourceMacrosTabPage.Name = "sourceMacrosTabPage";
            resources.ApplyResources(this.sourceMacrosTabPage, "sourceMacrosTabPage");
            // 
            // sourceMacrosTreeView
            // 
            resources.ApplyResources(this.sourceMacrosTreeView, "sourceMacrosTreeView");
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor")));
            this.sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.BackColor")));
            this.sourceMacrosTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sourceMacrosTreeView.Appearance.SelectedRow.BackColor2")));
            this.sourceMacrosTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn6});
            this.sourceMacrosTreeView.Name = "sourceMacrosTreeView";
            this.sourceMacrosTreeView.OptionsBehavior.Editable = false;
            this.sourceMacrosTreeView.OptionsBehavior.ResizeNodes = false;
            this.sourceMacrosTreeView.OptionsMenu.EnableColumnMenu = false;
            this.sourceMacrosTreeView.OptionsMenu.EnableFooterMenu = false;
            this.sourceMacrosTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sourceMacrosTreeView.OptionsView.ShowColumns = false;
            this.sourceMacrosTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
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
            // sourceTextTabPage
            // 
            this.sourceTextTabPage.Controls.Add(this.sourceTextTextEdit);
            this.sourceTextTabPage.Name = "sourceTextTabPage";
            resources.ApplyResources(this.sourceTextTabPage, "sourceTextTabPage");
            // 
            // sourceTextTextEdit
            // 
            resources.ApplyResources(this.sourceTextTextEdit, "sourceTextTextEdit");
            this.sourceTextTextEdit.MenuManager = this.barManager;
            this.sourceTextTextEdit.Name = "sourceTextTextEdit";
            this.sourceTextTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sourceTextTextEdit.Properties.Appearance.Font")));
            this.sourceTextTextEdit.Properties.Appearance.Options.UseFont = true;
            this.sourceTextTextEdit.Properties.HideSelection = false;
            this.sourceTextTextEdit.Properties.NullValuePrompt = resources.GetString("sourceTextTextEdit.Properties.NullValuePrompt");
            this.sourceTextTextEdit.EditValueChanged += new System.EventHandler(this.sourceTextTextEdit_EditValueChanged);
            // 
            // destinationTabControl
            // 
            this.destinationTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("destinationTabControl.AppearancePage.Header.Font")));
            this.destinationTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.destinationTabControl, "destinationTabControl");
            this.destinationTabControl.Name = "destinationTabControl";
            this.destinationTabControl.SelectedTabPage = this.destinationFieldsTabPage;
            this.destinationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.destinationFieldsTabPage,
            this.destinationQuickRowsTabPage,
            this.destinationAttributesTabPage});
            this.destinationTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.destinationTabControl_SelectedPageChanged);
            // 
            // destinationFieldsTabPage
            // 
            this.destinationFieldsTabPage.Controls.Add(this.destinationFieldsTreeView);
            this.destinationFieldsTabPage.Name = "destinationFieldsTabPage";
            resources.ApplyResources(this.destinationFieldsTabPage, "destinationFieldsTabPage");
            // 
            // destinationFieldsTreeView
            // 
            resources.ApplyResources(this.destinationFieldsTreeView, "destinationFieldsTreeView");
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor")));
            this.destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.BackColor")));
            this.destinationFieldsTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("destinationFieldsTreeView.Appearance.SelectedRow.BackColor2")));
            this.destinationFieldsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4});
            this.destinationFieldsTreeView.Name = "destinationFieldsTreeView";
            this.destinationFieldsTreeView.OptionsBehavior.Editable = false;
            this.destinationFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            this.destinationFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.destinationFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.destinationFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.destinationFieldsTreeView.OptionsView.ShowColumns = false;
            this.destinationFieldsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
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
            // destinationQuickRowsTabPage
            // 
            this.destinationQuickRowsTabPage.Controls.Add(this.quickGroupFieldComboBox);
            this.destinationQuickRowsTabPage.Controls.Add(this.myLabelControl8);
            this.destinationQuickRowsTabPage.Controls.Add(this.quickStyleFieldTreeListControl);
            this.destinationQuickRowsTabPage.Name = "destinationQuickRowsTabPage";
            resources.ApplyResources(this.destinationQuickRowsTabPage, "destinationQuickRowsTabPage");
            // 
            // quickGroupFieldComboBox
            // 
            resources.ApplyResources(this.quickGroupFieldComboBox, "quickGroupFieldComboBox");
            this.quickGroupFieldComboBox.Name = "quickGroupFieldComboBox";
            this.quickGroupFieldComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("quickGroupFieldComboBox.Properties.Appearance.Font")));
            this.quickGroupFieldComboBox.Properties.Appearance.Options.UseFont = true;
            this.quickGroupFieldComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("quickGroupFieldComboBox.Properties.Buttons"))))});
            this.quickGroupFieldComboBox.Properties.DropDownRows = 20;
            this.quickGroupFieldComboBox.Properties.NullValuePrompt = resources.GetString("quickGroupFieldComboBox.Properties.NullValuePrompt");
            this.quickGroupFieldComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.quickGroupFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.quickGroupFieldComboBox_SelectedIndexChanged);
            // 
            // myLabelControl8
            // 
            resources.ApplyResources(this.myLabelControl8, "myLabelControl8");
            this.myLabelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl8.Appearance.Font")));
            this.myLabelControl8.Name = "myLabelControl8";
            // 
            // quickStyleFieldTreeListControl
            // 
            resources.ApplyResources(this.quickStyleFieldTreeListControl, "quickStyleFieldTreeListControl");
            this.quickStyleFieldTreeListControl.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("quickStyleFieldTreeListControl.Appearance.HideSelectionRow.BackColor")));
            this.quickStyleFieldTreeListControl.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("quickStyleFieldTreeListControl.Appearance.HideSelectionRow.BackColor2")));
            this.quickStyleFieldTreeListControl.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("quickStyleFieldTreeListControl.Appearance.SelectedRow.BackColor")));
            this.quickStyleFieldTreeListControl.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("quickStyleFieldTreeListControl.Appearance.SelectedRow.BackColor2")));
            this.quickStyleFieldTreeListControl.Appearance.SelectedRow.Options.UseBackColor = true;
            this.quickStyleFieldTreeListControl.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.quickStyleFieldTreeListControl.Name = "quickStyleFieldTreeListControl";
            this.quickStyleFieldTreeListControl.OptionsBehavior.Editable = false;
            this.quickStyleFieldTreeListControl.OptionsBehavior.ResizeNodes = false;
            this.quickStyleFieldTreeListControl.OptionsMenu.EnableColumnMenu = false;
            this.quickStyleFieldTreeListControl.OptionsMenu.EnableFooterMenu = false;
            this.quickStyleFieldTreeListControl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.quickStyleFieldTreeListControl.OptionsView.ShowColumns = false;
            this.quickStyleFieldTreeListControl.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.quickStyleFieldTreeListControl.OptionsView.ShowHorzLines = false;
            this.quickStyleFieldTreeListControl.OptionsView.ShowIndicator = false;
            this.quickStyleFieldTreeListControl.OptionsView.ShowRoot = false;
            this.quickStyleFieldTreeListControl.OptionsView.ShowVertLines = false;
            this.quickStyleFieldTreeListControl.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.quickStyleFieldTreeListControl_FocusedNodeChanged);
            this.quickStyleFieldTreeListControl.SelectionChanged += new System.EventHandler(this.quickStyleFieldTreeListControl_SelectionChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // destinationAttributesTabPage
            // 
            this.destinationAttributesTabPage.Controls.Add(this.attributeTypeComboBox);
            this.destinationAttributesTabPage.Controls.Add(this.attributeNameComboBox);
            this.destinationAttributesTabPage.Controls.Add(this.labelControl12);
            this.destinationAttributesTabPage.Controls.Add(this.labelControl11);
            this.destinationAttributesTabPage.Name = "destinationAttributesTabPage";
            resources.ApplyResources(this.destinationAttributesTabPage, "destinationAttributesTabPage");
            // 
            // attributeTypeComboBox
            // 
            resources.ApplyResources(this.attributeTypeComboBox, "attributeTypeComboBox");
            this.attributeTypeComboBox.Name = "attributeTypeComboBox";
            this.attributeTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeTypeComboBox.Properties.Appearance.Font")));
            this.attributeTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.attributeTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attributeTypeComboBox.Properties.Buttons"))))});
            this.attributeTypeComboBox.Properties.DropDownRows = 20;
            this.attributeTypeComboBox.Properties.NullValuePrompt = resources.GetString("attributeTypeComboBox.Properties.NullValuePrompt");
            this.attributeTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.attributeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attributeTypeComboBox_SelectedIndexChanged);
            // 
            // attributeNameComboBox
            // 
            resources.ApplyResources(this.attributeNameComboBox, "attributeNameComboBox");
            this.attributeNameComboBox.MenuManager = this.barManager;
            this.attributeNameComboBox.Name = "attributeNameComboBox";
            this.attributeNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeNameComboBox.Properties.Appearance.Font")));
            this.attributeNameComboBox.Properties.Appearance.Options.UseFont = true;
            this.attributeNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attributeNameComboBox.Properties.Buttons"))))});
            this.attributeNameComboBox.Properties.DropDownRows = 20;
            this.attributeNameComboBox.Properties.NullValuePrompt = resources.GetString("attributeNameComboBox.Properties.NullValuePrompt");
            this.attributeNameComboBox.SelectedIndexChanged += new System.EventHandler(this.attributeNameComboBox_SelectedIndexChanged);
            this.attributeNameComboBox.EditValueChanged += new System.EventHandler(this.attributeNameComboBox_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonSetStandardAssociations);
            this.panelControl1.Controls.Add(this.buttonRemove);
            this.panelControl1.Controls.Add(this.buttonConnect);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonSetStandardAssociations
            // 
            resources.ApplyResources(this.buttonSetStandardAssociations, "buttonSetStandardAssociations");
            this.buttonSetStandardAssociations.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSetStandardAssociations.Appearance.Font")));
            this.buttonSetStandardAssociations.Appearance.Options.UseFont = true;
            this.buttonSetStandardAssociations.Name = "buttonSetStandardAssociations";
            this.buttonSetStandardAssociations.WantDrawFocusRectangle = true;
            this.buttonSetStandardAssociations.Click += new System.EventHandler(this.buttonSetStandardAssociations_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConnect.Appearance.Font")));
            this.buttonConnect.Appearance.Options.UseFont = true;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.WantDrawFocusRectangle = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // selectIssuesWizardPage
            // 
            this.selectIssuesWizardPage.Controls.Add(this.buttonIssueDetails);
            this.selectIssuesWizardPage.Controls.Add(this.labelControl15);
            this.selectIssuesWizardPage.Controls.Add(this.issuesTreeView);
            this.selectIssuesWizardPage.Controls.Add(this.buttonInvertSelection);
            this.selectIssuesWizardPage.Controls.Add(this.buttonSelectNone);
            this.selectIssuesWizardPage.Controls.Add(this.buttonSelectAll);
            this.selectIssuesWizardPage.Name = "selectIssuesWizardPage";
            resources.ApplyResources(this.selectIssuesWizardPage, "selectIssuesWizardPage");
            // 
            // buttonIssueDetails
            // 
            resources.ApplyResources(this.buttonIssueDetails, "buttonIssueDetails");
            this.buttonIssueDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonIssueDetails.Appearance.Font")));
            this.buttonIssueDetails.Appearance.Options.UseFont = true;
            this.buttonIssueDetails.Name = "buttonIssueDetails";
            this.buttonIssueDetails.WantDrawFocusRectangle = true;
            this.buttonIssueDetails.Click += new System.EventHandler(this.buttonIssueDetails_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl15.Appearance.Font")));
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // issuesTreeView
            // 
            resources.ApplyResources(this.issuesTreeView, "issuesTreeView");
            this.issuesTreeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("issuesTreeView.Appearance.HideSelectionRow.BackColor")));
            this.issuesTreeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("issuesTreeView.Appearance.HideSelectionRow.BackColor2")));
            this.issuesTreeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("issuesTreeView.Appearance.SelectedRow.BackColor")));
            this.issuesTreeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("issuesTreeView.Appearance.SelectedRow.BackColor2")));
            this.issuesTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnID,
            this.treeListColumnType,
            this.treeListColumnTitle,
            this.treeListColumnState});
            this.issuesTreeView.Name = "issuesTreeView";
            this.issuesTreeView.OptionsBehavior.Editable = false;
            this.issuesTreeView.OptionsBehavior.EnableFiltering = true;
            this.issuesTreeView.OptionsBehavior.ResizeNodes = false;
            this.issuesTreeView.OptionsMenu.EnableColumnMenu = false;
            this.issuesTreeView.OptionsMenu.EnableFooterMenu = false;
            this.issuesTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.issuesTreeView.OptionsSelection.MultiSelect = true;
            this.issuesTreeView.OptionsView.ShowCheckBoxes = true;
            this.issuesTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.issuesTreeView.OptionsView.ShowHorzLines = false;
            this.issuesTreeView.OptionsView.ShowIndicator = false;
            this.issuesTreeView.OptionsView.ShowRoot = false;
            this.issuesTreeView.OptionsView.ShowVertLines = false;
            this.issuesTreeView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.issuesTreeView_AfterCheckNode);
            this.issuesTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.issuesTreeView_FocusedNodeChanged);
            this.issuesTreeView.SelectionChanged += new System.EventHandler(this.issuesTreeView_SelectionChanged);
            // 
            // treeListColumnID
            // 
            resources.ApplyResources(this.treeListColumnID, "treeListColumnID");
            this.treeListColumnID.FieldName = "ID";
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnID.OptionsColumn.AllowEdit = false;
            this.treeListColumnID.OptionsColumn.AllowMove = false;
            this.treeListColumnID.OptionsColumn.AllowSize = false;
            // 
            // treeListColumnType
            // 
            resources.ApplyResources(this.treeListColumnType, "treeListColumnType");
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnType.OptionsColumn.AllowEdit = false;
            this.treeListColumnType.OptionsColumn.AllowMove = false;
            this.treeListColumnType.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumnTitle
            // 
            resources.ApplyResources(this.treeListColumnTitle, "treeListColumnTitle");
            this.treeListColumnTitle.FieldName = "Title";
            this.treeListColumnTitle.Name = "treeListColumnTitle";
            // 
            // treeListColumnState
            // 
            resources.ApplyResources(this.treeListColumnState, "treeListColumnState");
            this.treeListColumnState.FieldName = "State";
            this.treeListColumnState.Name = "treeListColumnState";
            this.treeListColumnState.OptionsColumn.AllowEdit = false;
            this.treeListColumnState.OptionsColumn.AllowMove = false;
            this.treeListColumnState.OptionsColumn.AllowSize = false;
            this.treeListColumnState.OptionsColumn.FixedWidth = true;
            // 
            // buttonInvertSelection
            // 
            resources.ApplyResources(this.buttonInvertSelection, "buttonInvertSelection");
            this.buttonInvertSelection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonInvertSelection.Appearance.Font")));
            this.buttonInvertSelection.Appearance.Options.UseFont = true;
            this.buttonInvertSelection.Name = "buttonInvertSelection";
            this.buttonInvertSelection.WantDrawFocusRectangle = true;
            this.buttonInvertSelection.Click += new System.EventHandler(this.buttonInvertSelection_Click);
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
            this.buttonSelectNone.Appearance.Options.UseFont = true;
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.WantDrawFocusRectangle = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.WantDrawFocusRectangle = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // destinationWizardPage
            // 
            this.destinationWizardPage.Controls.Add(this.importAttachmentsCheckEdit);
            this.destinationWizardPage.Controls.Add(this.testCasesNameSuffixTextBox);
            this.destinationWizardPage.Controls.Add(this.testCasesNamePrefixTextBox);
            this.destinationWizardPage.Controls.Add(this.parentTestSuitTextBox);
            this.destinationWizardPage.Controls.Add(this.labelControl9);
            this.destinationWizardPage.Controls.Add(this.labelControl8);
            this.destinationWizardPage.Controls.Add(this.labelControl7);
            this.destinationWizardPage.Controls.Add(this.labelControl5);
            this.destinationWizardPage.Name = "destinationWizardPage";
            resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
            // 
            // importAttachmentsCheckEdit
            // 
            resources.ApplyResources(this.importAttachmentsCheckEdit, "importAttachmentsCheckEdit");
            this.importAttachmentsCheckEdit.MenuManager = this.barManager;
            this.importAttachmentsCheckEdit.Name = "importAttachmentsCheckEdit";
            this.importAttachmentsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("importAttachmentsCheckEdit.Properties.Appearance.Font")));
            this.importAttachmentsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.importAttachmentsCheckEdit.Properties.AutoWidth = true;
            this.importAttachmentsCheckEdit.Properties.Caption = resources.GetString("importAttachmentsCheckEdit.Properties.Caption");
            // 
            // testCasesNameSuffixTextBox
            // 
            this.testCasesNameSuffixTextBox.Bold = false;
            resources.ApplyResources(this.testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
            this.testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
            this.testCasesNameSuffixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Font")));
            this.testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNameSuffixTextBox.Properties.NullValuePrompt");
            this.testCasesNameSuffixTextBox.EditValueChanged += new System.EventHandler(this.testCasesNameSuffixTextBox_EditValueChanged);
            // 
            // testCasesNamePrefixTextBox
            // 
            this.testCasesNamePrefixTextBox.Bold = false;
            resources.ApplyResources(this.testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
            this.testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
            this.testCasesNamePrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Font")));
            this.testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNamePrefixTextBox.Properties.NullValuePrompt");
            this.testCasesNamePrefixTextBox.EditValueChanged += new System.EventHandler(this.testCasesNamePrefixTextBox_EditValueChanged);
            // 
            // parentTestSuitTextBox
            // 
            resources.ApplyResources(this.parentTestSuitTextBox, "parentTestSuitTextBox");
            this.parentTestSuitTextBox.Bold = false;
            this.parentTestSuitTextBox.Name = "parentTestSuitTextBox";
            this.parentTestSuitTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Font")));
            this.parentTestSuitTextBox.Properties.Appearance.Options.UseFont = true;
            this.parentTestSuitTextBox.Properties.NullValuePrompt = resources.GetString("parentTestSuitTextBox.Properties.NullValuePrompt");
            this.parentTestSuitTextBox.Properties.ReadOnly = true;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl5.Name = "labelControl5";
            // 
            // queryWizardPage
            // 
            this.queryWizardPage.Controls.Add(this.filterKindIDsTextEdit);
            this.queryWizardPage.Controls.Add(this.filterKindTitleTextEdit);
            this.queryWizardPage.Controls.Add(this.filterKindStoredQueryComboBox);
            this.queryWizardPage.Controls.Add(this.filterKindTypeComboBox);
            this.queryWizardPage.Controls.Add(this.filterKindManualQueryComboBox);
            this.queryWizardPage.Controls.Add(this.filterKindStoredQueryCheckEdit);
            this.queryWizardPage.Controls.Add(this.filterKindTitleCheckEdit);
            this.queryWizardPage.Controls.Add(this.filterKindIDsCheckEdit);
            this.queryWizardPage.Controls.Add(this.filterKindManualQueryCheckEdit);
            this.queryWizardPage.Controls.Add(this.labelControl2);
            this.queryWizardPage.Controls.Add(this.labelControl3);
            this.queryWizardPage.Name = "queryWizardPage";
            resources.ApplyResources(this.queryWizardPage, "queryWizardPage");
            // 
            // filterKindTitleTextEdit
            // 
            resources.ApplyResources(this.filterKindTitleTextEdit, "filterKindTitleTextEdit");
            this.filterKindTitleTextEdit.ControlValue = "";
            this.filterKindTitleTextEdit.Name = "filterKindTitleTextEdit";
            this.filterKindTitleTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindTitleTextEdit.Properties.Appearance.Font")));
            this.filterKindTitleTextEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindTitleTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterKindTitleTextEdit.Properties.Buttons"))))});
            this.filterKindTitleTextEdit.Properties.DropDownRows = 20;
            this.filterKindTitleTextEdit.Properties.NullValuePrompt = resources.GetString("filterKindTitleTextEdit.Properties.NullValuePrompt");
            this.filterKindTitleTextEdit.SelectedIndexChanged += new System.EventHandler(this.filterKindTitleTextEdit_SelectedIndexChanged);
            this.filterKindTitleTextEdit.TextChanged += new System.EventHandler(this.filterKindTitleTextEdit_TextChanged);
            // 
            // filterKindStoredQueryComboBox
            // 
            resources.ApplyResources(this.filterKindStoredQueryComboBox, "filterKindStoredQueryComboBox");
            this.filterKindStoredQueryComboBox.ControlValue = "";
            this.filterKindStoredQueryComboBox.Name = "filterKindStoredQueryComboBox";
            this.filterKindStoredQueryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindStoredQueryComboBox.Properties.Appearance.Font")));
            this.filterKindStoredQueryComboBox.Properties.Appearance.Options.UseFont = true;
            this.filterKindStoredQueryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterKindStoredQueryComboBox.Properties.Buttons"))))});
            this.filterKindStoredQueryComboBox.Properties.DropDownRows = 20;
            this.filterKindStoredQueryComboBox.Properties.NullValuePrompt = resources.GetString("filterKindStoredQueryComboBox.Properties.NullValuePrompt");
            this.filterKindStoredQueryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filterKindStoredQueryComboBox.SelectedIndexChanged += new System.EventHandler(this.filterKindStoredQueryComboBox_SelectedIndexChanged);
            this.filterKindStoredQueryComboBox.TextChanged += new System.EventHandler(this.filterKindManualQueryComboBox_TextChanged);
            // 
            // filterKindTypeComboBox
            // 
            resources.ApplyResources(this.filterKindTypeComboBox, "filterKindTypeComboBox");
            this.filterKindTypeComboBox.Name = "filterKindTypeComboBox";
            this.filterKindTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindTypeComboBox.Properties.Appearance.Font")));
            this.filterKindTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.filterKindTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterKindTypeComboBox.Properties.Buttons"))))});
            this.filterKindTypeComboBox.Properties.DropDownRows = 20;
            this.filterKindTypeComboBox.Properties.NullValuePrompt = resources.GetString("filterKindTypeComboBox.Properties.NullValuePrompt");
            this.filterKindTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filterKindTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.filterKindTypeComboBox_SelectedIndexChanged);
            // 
            // filterKindManualQueryComboBox
            // 
            resources.ApplyResources(this.filterKindManualQueryComboBox, "filterKindManualQueryComboBox");
            this.filterKindManualQueryComboBox.ControlValue = "";
            this.filterKindManualQueryComboBox.Name = "filterKindManualQueryComboBox";
            this.filterKindManualQueryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindManualQueryComboBox.Properties.Appearance.Font")));
            this.filterKindManualQueryComboBox.Properties.Appearance.Options.UseFont = true;
            this.filterKindManualQueryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterKindManualQueryComboBox.Properties.Buttons"))))});
            this.filterKindManualQueryComboBox.Properties.DropDownRows = 20;
            this.filterKindManualQueryComboBox.Properties.NullValuePrompt = resources.GetString("filterKindManualQueryComboBox.Properties.NullValuePrompt");
            this.filterKindManualQueryComboBox.SelectedIndexChanged += new System.EventHandler(this.filterKindManualQueryComboBox_SelectedIndexChanged);
            this.filterKindManualQueryComboBox.TextChanged += new System.EventHandler(this.filterKindManualQueryComboBox_TextChanged);
            // 
            // filterKindStoredQueryCheckEdit
            // 
            resources.ApplyResources(this.filterKindStoredQueryCheckEdit, "filterKindStoredQueryCheckEdit");
            this.filterKindStoredQueryCheckEdit.Name = "filterKindStoredQueryCheckEdit";
            this.filterKindStoredQueryCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindStoredQueryCheckEdit.Properties.Appearance.Font")));
            this.filterKindStoredQueryCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindStoredQueryCheckEdit.Properties.AutoWidth = true;
            this.filterKindStoredQueryCheckEdit.Properties.Caption = resources.GetString("filterKindStoredQueryCheckEdit.Properties.Caption");
            this.filterKindStoredQueryCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.filterKindStoredQueryCheckEdit.Properties.RadioGroupIndex = 1;
            this.filterKindStoredQueryCheckEdit.TabStop = false;
            this.filterKindStoredQueryCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindSavedQueryCheckEdit_CheckedChanged);
            // 
            // filterKindTitleCheckEdit
            // 
            resources.ApplyResources(this.filterKindTitleCheckEdit, "filterKindTitleCheckEdit");
            this.filterKindTitleCheckEdit.Name = "filterKindTitleCheckEdit";
            this.filterKindTitleCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindTitleCheckEdit.Properties.Appearance.Font")));
            this.filterKindTitleCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindTitleCheckEdit.Properties.AutoWidth = true;
            this.filterKindTitleCheckEdit.Properties.Caption = resources.GetString("filterKindTitleCheckEdit.Properties.Caption");
            this.filterKindTitleCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.filterKindTitleCheckEdit.Properties.RadioGroupIndex = 1;
            this.filterKindTitleCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindTitleCheckEdit_CheckedChanged);
            // 
            // filterKindIDsCheckEdit
            // 
            resources.ApplyResources(this.filterKindIDsCheckEdit, "filterKindIDsCheckEdit");
            this.filterKindIDsCheckEdit.Name = "filterKindIDsCheckEdit";
            this.filterKindIDsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindIDsCheckEdit.Properties.Appearance.Font")));
            this.filterKindIDsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindIDsCheckEdit.Properties.AutoWidth = true;
            this.filterKindIDsCheckEdit.Properties.Caption = resources.GetString("filterKindIDsCheckEdit.Properties.Caption");
            this.filterKindIDsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.filterKindIDsCheckEdit.Properties.RadioGroupIndex = 1;
            this.filterKindIDsCheckEdit.TabStop = false;
            this.filterKindIDsCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindIDsCheckEdit_CheckedChanged);
            // 
            // filterKindManualQueryCheckEdit
            // 
            resources.ApplyResources(this.filterKindManualQueryCheckEdit, "filterKindManualQueryCheckEdit");
            this.filterKindManualQueryCheckEdit.Name = "filterKindManualQueryCheckEdit";
            this.filterKindManualQueryCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindManualQueryCheckEdit.Properties.Appearance.Font")));
            this.filterKindManualQueryCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindManualQueryCheckEdit.Properties.AutoWidth = true;
            this.filterKindManualQueryCheckEdit.Properties.Caption = resources.GetString("filterKindManualQueryCheckEdit.Properties.Caption");
            this.filterKindManualQueryCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.filterKindManualQueryCheckEdit.Properties.RadioGroupIndex = 1;
            this.filterKindManualQueryCheckEdit.TabStop = false;
            this.filterKindManualQueryCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindSavedQueryCheckEdit_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // progressBackgroundWorker
            // 
            this.progressBackgroundWorker.WorkerReportsProgress = true;
            this.progressBackgroundWorker.WorkerSupportsCancellation = true;
            this.progressBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressBackgroundWorker_DoWork);
            this.progressBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.progressBackgroundWorker_ProgressChanged);
            this.progressBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.progressBackgroundWorker_RunWorkerCompleted);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.wizardControl);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // filterKindIDsTextEdit
            // 
            resources.ApplyResources(this.filterKindIDsTextEdit, "filterKindIDsTextEdit");
            this.filterKindIDsTextEdit.ControlValue = "";
            this.filterKindIDsTextEdit.Name = "filterKindIDsTextEdit";
            this.filterKindIDsTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterKindIDsTextEdit.Properties.Appearance.Font")));
            this.filterKindIDsTextEdit.Properties.Appearance.Options.UseFont = true;
            this.filterKindIDsTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterKindIDsTextEdit.Properties.Buttons"))))});
            this.filterKindIDsTextEdit.Properties.DropDownRows = 20;
            this.filterKindIDsTextEdit.Properties.NullValuePrompt = resources.GetString("filterKindIDsTextEdit.Properties.NullValuePrompt");
            this.filterKindIDsTextEdit.SelectedIndexChanged += new System.EventHandler(this.filterKindIDsTextEdit_EditValueChanged);
            this.filterKindIDsTextEdit.TextChanged += new System.EventHandler(this.filterKindIDsTextEdit_TextChanged);
            // 
            // ImportIssuesAsTestCasesFromBugTrackerWizardForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportIssuesAsTestCasesFromBugTrackerWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportIssuesAsTestCasesFromBugTrackerWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportIssuesFromBugTrackerWizardForm_Load);
            this.Shown += new System.EventHandler(this.ImportIssuesAsTestCasesFromBugTrackerWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverInfoTextBox.Properties)).EndInit();
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
            this.projectWizardPage.ResumeLayout(false);
            this.projectWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectComboBox.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.detectUrlsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsFormatHtmlMultiLineCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsTrimWhiteSpacesCheckBox.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceTabControl)).EndInit();
            this.sourceTabControl.ResumeLayout(false);
            this.sourceFieldsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceFieldsTreeView)).EndInit();
            this.sourceMacrosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceMacrosTreeView)).EndInit();
            this.sourceTextTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceTextTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationTabControl)).EndInit();
            this.destinationTabControl.ResumeLayout(false);
            this.destinationFieldsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.destinationFieldsTreeView)).EndInit();
            this.destinationQuickRowsTabPage.ResumeLayout(false);
            this.destinationQuickRowsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quickGroupFieldComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickStyleFieldTreeListControl)).EndInit();
            this.destinationAttributesTabPage.ResumeLayout(false);
            this.destinationAttributesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributeNameComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.selectIssuesWizardPage.ResumeLayout(false);
            this.selectIssuesWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.issuesTreeView)).EndInit();
            this.destinationWizardPage.ResumeLayout(false);
            this.destinationWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importAttachmentsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).EndInit();
            this.queryWizardPage.ResumeLayout(false);
            this.queryWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
