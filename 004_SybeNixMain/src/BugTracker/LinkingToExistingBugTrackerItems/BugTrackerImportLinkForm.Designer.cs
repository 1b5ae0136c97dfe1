namespace SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems {
    partial class BugTrackerImportLinkForm {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BugTrackerImportLinkForm));
            this.issuesPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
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
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.filterPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.filterKindStoredQueryComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindStoredQueryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindTitleTextEdit = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindIDsTextEdit = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.filterKindManualQueryComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.filterKindTitleCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindIDsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.filterKindManualQueryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonNext = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel2 = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.issuesPanel)).BeginInit();
            this.issuesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.issuesTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // issuesPanel
            // 
            this.issuesPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("issuesPanel.Appearance.BackColor")));
            this.issuesPanel.Appearance.Options.UseBackColor = true;
            this.issuesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.issuesPanel.Controls.Add(this.buttonIssueDetails);
            this.issuesPanel.Controls.Add(this.labelControl15);
            this.issuesPanel.Controls.Add(this.issuesTreeView);
            this.issuesPanel.Controls.Add(this.buttonInvertSelection);
            this.issuesPanel.Controls.Add(this.buttonSelectNone);
            this.issuesPanel.Controls.Add(this.buttonSelectAll);
            this.issuesPanel.Controls.Add(this.buttonOK);
            this.issuesPanel.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.issuesPanel, "issuesPanel");
            this.issuesPanel.Name = "issuesPanel";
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
            this.issuesTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.issuesTreeView.OptionsView.ShowCheckBoxes = true;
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
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // filterPanel
            // 
            this.filterPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("filterPanel.Appearance.BackColor")));
            this.filterPanel.Appearance.Options.UseBackColor = true;
            this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.filterPanel.Controls.Add(this.filterKindStoredQueryComboBox);
            this.filterPanel.Controls.Add(this.filterKindStoredQueryCheckEdit);
            this.filterPanel.Controls.Add(this.filterKindTitleTextEdit);
            this.filterPanel.Controls.Add(this.filterKindIDsTextEdit);
            this.filterPanel.Controls.Add(this.filterKindTypeComboBox);
            this.filterPanel.Controls.Add(this.filterKindManualQueryComboBox);
            this.filterPanel.Controls.Add(this.filterKindTitleCheckEdit);
            this.filterPanel.Controls.Add(this.filterKindIDsCheckEdit);
            this.filterPanel.Controls.Add(this.filterKindManualQueryCheckEdit);
            this.filterPanel.Controls.Add(this.labelControl2);
            this.filterPanel.Controls.Add(this.labelControl3);
            this.filterPanel.Controls.Add(this.buttonNext);
            this.filterPanel.Controls.Add(this.buttonCancel2);
            resources.ApplyResources(this.filterPanel, "filterPanel");
            this.filterPanel.Name = "filterPanel";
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
            this.filterKindStoredQueryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.filterKindStoredQueryComboBox.SelectedIndexChanged += new System.EventHandler(this.filterKindStoredQueryComboBox_SelectedIndexChanged);
            this.filterKindStoredQueryComboBox.TextChanged += new System.EventHandler(this.filterKindStoredQueryComboBox_TextChanged);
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
            this.filterKindStoredQueryCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindStoredQueryCheckEdit_CheckedChanged);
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
            this.filterKindIDsTextEdit.SelectedIndexChanged += new System.EventHandler(this.filterKindIDsTextEdit_SelectedIndexChanged);
            this.filterKindIDsTextEdit.TextChanged += new System.EventHandler(this.filterKindIDsTextEdit_TextChanged);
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
            this.filterKindTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.filterKindManualQueryComboBox.SelectedIndexChanged += new System.EventHandler(this.filterKindSavedQueryComboBox_SelectedIndexChanged);
            this.filterKindManualQueryComboBox.TextChanged += new System.EventHandler(this.filterKindManualQueryComboBox_TextChanged);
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
            this.filterKindManualQueryCheckEdit.CheckedChanged += new System.EventHandler(this.filterKindManualQueryCheckEdit_CheckedChanged);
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
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext.Appearance.Font")));
            this.buttonNext.Appearance.Options.UseFont = true;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.WantDrawFocusRectangle = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel2
            // 
            resources.ApplyResources(this.buttonCancel2, "buttonCancel2");
            this.buttonCancel2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel2.Appearance.Font")));
            this.buttonCancel2.Appearance.Options.UseFont = true;
            this.buttonCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel2.Name = "buttonCancel2";
            this.buttonCancel2.WantDrawFocusRectangle = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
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
            // buttonMenuImport
            // 
            resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
            this.buttonMenuImport.Id = 0;
            this.buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
            this.buttonMenuLink.Id = 1;
            this.buttonMenuLink.Name = "buttonMenuLink";
            // 
            // BugTrackerImportLinkForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.issuesPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BugTrackerImportLinkForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BugTrackerImportLinkForm_FormClosing);
            this.Load += new System.EventHandler(this.BugTrackerImportLinkForm_Load);
            this.Shown += new System.EventHandler(this.BugTrackerImportLinkForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.issuesPanel)).EndInit();
            this.issuesPanel.ResumeLayout(false);
            this.issuesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.issuesTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindStoredQueryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindTitleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindIDsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterKindManualQueryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl issuesPanel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonIssueDetails;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl15;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl issuesTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnTitle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnState;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonInvertSelection;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectNone;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectAll;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl filterPanel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNext;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel2;
        private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterKindTitleTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit filterKindTypeComboBox;
        private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterKindManualQueryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindTitleCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindIDsCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindManualQueryCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterKindIDsTextEdit;
        private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterKindStoredQueryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindStoredQueryCheckEdit;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
    }
}
