namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    partial class DataSetEditingMainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSetEditingMainForm));
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonEditConnectionString = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.btnNewConnection = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.newConnectionPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.newConnectionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.newConnectionFromProjectBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.newConnectionFromManualBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cbConnections = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.btnConnectionStringExpander = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.meConnectionString = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.tablesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonDeleteQuery = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonEditQuery = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNewQuery = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.queriesGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.queriesGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.relationsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonDeleteRelation = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNewRelation = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonEditRelation = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.relationsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.relationsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.precalculationsWizardPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.precalculatedItemsCheckedListBoxControl = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.optionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.showReportParameterUICheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConnectionPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnections.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meConnectionString.Properties)).BeginInit();
            this.tablesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queriesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queriesGridView)).BeginInit();
            this.relationsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.relationsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationsGridView)).BeginInit();
            this.precalculationsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.precalculatedItemsCheckedListBoxControl)).BeginInit();
            this.optionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showReportParameterUICheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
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
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tablesTabPage,
            this.relationsTabPage,
            this.precalculationsWizardPage,
            this.optionsTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.buttonEditConnectionString);
            this.xtraTabPage1.Controls.Add(this.btnNewConnection);
            this.xtraTabPage1.Controls.Add(this.cbConnections);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.btnConnectionStringExpander);
            this.xtraTabPage1.Controls.Add(this.meConnectionString);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // buttonEditConnectionString
            // 
            resources.ApplyResources(this.buttonEditConnectionString, "buttonEditConnectionString");
            this.buttonEditConnectionString.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditConnectionString.Appearance.Font")));
            this.buttonEditConnectionString.Appearance.Options.UseFont = true;
            this.buttonEditConnectionString.Name = "buttonEditConnectionString";
            this.buttonEditConnectionString.WantDrawFocusRectangle = true;
            this.buttonEditConnectionString.Click += new System.EventHandler(this.buttonEditConnectionString_Click);
            // 
            // btnNewConnection
            // 
            resources.ApplyResources(this.btnNewConnection, "btnNewConnection");
            this.btnNewConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnNewConnection.Appearance.Font")));
            this.btnNewConnection.Appearance.Options.UseFont = true;
            this.btnNewConnection.DropDownControl = this.newConnectionPopupMenu;
            this.btnNewConnection.Name = "btnNewConnection";
            this.btnNewConnection.Click += new System.EventHandler(this.btnNewConnection_Click);
            // 
            // newConnectionPopupMenu
            // 
            this.newConnectionPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newConnectionBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.newConnectionFromProjectBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.newConnectionFromManualBarButtonItem)});
            this.newConnectionPopupMenu.Manager = this.barManager1;
            this.newConnectionPopupMenu.Name = "newConnectionPopupMenu";
            // 
            // newConnectionBarButtonItem
            // 
            resources.ApplyResources(this.newConnectionBarButtonItem, "newConnectionBarButtonItem");
            this.newConnectionBarButtonItem.Id = 0;
            this.newConnectionBarButtonItem.Name = "newConnectionBarButtonItem";
            this.newConnectionBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newConnectionBarButtonItem_ItemClick);
            // 
            // newConnectionFromProjectBarButtonItem
            // 
            resources.ApplyResources(this.newConnectionFromProjectBarButtonItem, "newConnectionFromProjectBarButtonItem");
            this.newConnectionFromProjectBarButtonItem.Id = 1;
            this.newConnectionFromProjectBarButtonItem.Name = "newConnectionFromProjectBarButtonItem";
            this.newConnectionFromProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newConnectionFromProjectBarButtonItem_ItemClick);
            // 
            // newConnectionFromManualBarButtonItem
            // 
            resources.ApplyResources(this.newConnectionFromManualBarButtonItem, "newConnectionFromManualBarButtonItem");
            this.newConnectionFromManualBarButtonItem.Id = 2;
            this.newConnectionFromManualBarButtonItem.Name = "newConnectionFromManualBarButtonItem";
            this.newConnectionFromManualBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newConnectionFromManualBarButtonItem_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.newConnectionBarButtonItem,
            this.newConnectionFromProjectBarButtonItem,
            this.newConnectionFromManualBarButtonItem});
            this.barManager1.MaxItemId = 3;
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
            // cbConnections
            // 
            resources.ApplyResources(this.cbConnections, "cbConnections");
            this.cbConnections.EnterMoveNextControl = true;
            this.cbConnections.Name = "cbConnections";
            this.cbConnections.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbConnections.Properties.Appearance.Font")));
            this.cbConnections.Properties.Appearance.Options.UseFont = true;
            this.cbConnections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbConnections.Properties.Buttons"))))});
            this.cbConnections.Properties.DropDownRows = 20;
            this.cbConnections.Properties.NullValuePrompt = resources.GetString("cbConnections.Properties.NullValuePrompt");
            this.cbConnections.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbConnections.SelectedIndexChanged += new System.EventHandler(this.cbConnections_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnConnectionStringExpander
            // 
            this.btnConnectionStringExpander.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnConnectionStringExpander.Appearance.Font")));
            this.btnConnectionStringExpander.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnConnectionStringExpander, "btnConnectionStringExpander");
            this.btnConnectionStringExpander.Name = "btnConnectionStringExpander";
            this.btnConnectionStringExpander.WantDrawFocusRectangle = true;
            this.btnConnectionStringExpander.Click += new System.EventHandler(this.btnConnectionStringExpander_Click);
            // 
            // meConnectionString
            // 
            resources.ApplyResources(this.meConnectionString, "meConnectionString");
            this.meConnectionString.Name = "meConnectionString";
            this.meConnectionString.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("meConnectionString.Properties.Appearance.Font")));
            this.meConnectionString.Properties.Appearance.Options.UseFont = true;
            this.meConnectionString.Properties.NullValuePrompt = resources.GetString("meConnectionString.Properties.NullValuePrompt");
            this.meConnectionString.Properties.ReadOnly = true;
            this.meConnectionString.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // tablesTabPage
            // 
            this.tablesTabPage.Controls.Add(this.buttonDeleteQuery);
            this.tablesTabPage.Controls.Add(this.buttonEditQuery);
            this.tablesTabPage.Controls.Add(this.buttonNewQuery);
            this.tablesTabPage.Controls.Add(this.queriesGridControl);
            this.tablesTabPage.Name = "tablesTabPage";
            resources.ApplyResources(this.tablesTabPage, "tablesTabPage");
            // 
            // buttonDeleteQuery
            // 
            resources.ApplyResources(this.buttonDeleteQuery, "buttonDeleteQuery");
            this.buttonDeleteQuery.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDeleteQuery.Appearance.Font")));
            this.buttonDeleteQuery.Appearance.Options.UseFont = true;
            this.buttonDeleteQuery.Name = "buttonDeleteQuery";
            this.buttonDeleteQuery.WantDrawFocusRectangle = true;
            this.buttonDeleteQuery.Click += new System.EventHandler(this.buttonDeleteQuery_Click);
            // 
            // buttonEditQuery
            // 
            resources.ApplyResources(this.buttonEditQuery, "buttonEditQuery");
            this.buttonEditQuery.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditQuery.Appearance.Font")));
            this.buttonEditQuery.Appearance.Options.UseFont = true;
            this.buttonEditQuery.Name = "buttonEditQuery";
            this.buttonEditQuery.WantDrawFocusRectangle = true;
            this.buttonEditQuery.Click += new System.EventHandler(this.buttonEditQuery_Click);
            // 
            // buttonNewQuery
            // 
            resources.ApplyResources(this.buttonNewQuery, "buttonNewQuery");
            this.buttonNewQuery.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewQuery.Appearance.Font")));
            this.buttonNewQuery.Appearance.Options.UseFont = true;
            this.buttonNewQuery.Name = "buttonNewQuery";
            this.buttonNewQuery.WantDrawFocusRectangle = true;
            this.buttonNewQuery.Click += new System.EventHandler(this.buttonNewQuery_Click);
            // 
            // queriesGridControl
            // 
            resources.ApplyResources(this.queriesGridControl, "queriesGridControl");
            this.queriesGridControl.MainView = this.queriesGridView;
            this.queriesGridControl.Name = "queriesGridControl";
            this.queriesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.queriesGridView});
            // 
            // queriesGridView
            // 
            this.queriesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            resources.ApplyResources(this.queriesGridView, "queriesGridView");
            this.queriesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.queriesGridView.GridControl = this.queriesGridControl;
            this.queriesGridView.Name = "queriesGridView";
            this.queriesGridView.OptionsBehavior.Editable = false;
            this.queriesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.queriesGridView.OptionsCustomization.AllowFilter = false;
            this.queriesGridView.OptionsCustomization.AllowGroup = false;
            this.queriesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.queriesGridView.OptionsMenu.EnableColumnMenu = false;
            this.queriesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.queriesGridView.OptionsView.ShowDetailButtons = false;
            this.queriesGridView.OptionsView.ShowGroupPanel = false;
            this.queriesGridView.OptionsView.ShowIndicator = false;
            this.queriesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.queriesGridView_SelectionChanged);
            this.queriesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.queriesGridView_FocusedRowChanged);
            this.queriesGridView.DoubleClick += new System.EventHandler(this.queriesGridView_DoubleClick);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // relationsTabPage
            // 
            this.relationsTabPage.Controls.Add(this.buttonDeleteRelation);
            this.relationsTabPage.Controls.Add(this.buttonNewRelation);
            this.relationsTabPage.Controls.Add(this.buttonEditRelation);
            this.relationsTabPage.Controls.Add(this.relationsGridControl);
            this.relationsTabPage.Name = "relationsTabPage";
            resources.ApplyResources(this.relationsTabPage, "relationsTabPage");
            // 
            // buttonDeleteRelation
            // 
            resources.ApplyResources(this.buttonDeleteRelation, "buttonDeleteRelation");
            this.buttonDeleteRelation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDeleteRelation.Appearance.Font")));
            this.buttonDeleteRelation.Appearance.Options.UseFont = true;
            this.buttonDeleteRelation.Name = "buttonDeleteRelation";
            this.buttonDeleteRelation.WantDrawFocusRectangle = true;
            this.buttonDeleteRelation.Click += new System.EventHandler(this.buttonDeleteRelation_Click);
            // 
            // buttonNewRelation
            // 
            resources.ApplyResources(this.buttonNewRelation, "buttonNewRelation");
            this.buttonNewRelation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewRelation.Appearance.Font")));
            this.buttonNewRelation.Appearance.Options.UseFont = true;
            this.buttonNewRelation.Name = "buttonNewRelation";
            this.buttonNewRelation.WantDrawFocusRectangle = true;
            this.buttonNewRelation.Click += new System.EventHandler(this.buttonNewRelation_Click);
            // 
            // buttonEditRelation
            // 
            resources.ApplyResources(this.buttonEditRelation, "buttonEditRelation");
            this.buttonEditRelation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditRelation.Appearance.Font")));
            this.buttonEditRelation.Appearance.Options.UseFont = true;
            this.buttonEditRelation.Name = "buttonEditRelation";
            this.buttonEditRelation.WantDrawFocusRectangle = true;
            this.buttonEditRelation.Click += new System.EventHandler(this.buttonEditRelation_Click);
            // 
            // relationsGridControl
            // 
            resources.ApplyResources(this.relationsGridControl, "relationsGridControl");
            this.relationsGridControl.MainView = this.relationsGridView;
            this.relationsGridControl.Name = "relationsGridControl";
            this.relationsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.relationsGridView});
            // 
            // relationsGridView
            // 
            this.relationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            resources.ApplyResources(this.relationsGridView, "relationsGridView");
            this.relationsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.relationsGridView.GridControl = this.relationsGridControl;
            this.relationsGridView.Name = "relationsGridView";
            this.relationsGridView.OptionsBehavior.Editable = false;
            this.relationsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.relationsGridView.OptionsCustomization.AllowFilter = false;
            this.relationsGridView.OptionsCustomization.AllowGroup = false;
            this.relationsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.relationsGridView.OptionsMenu.EnableColumnMenu = false;
            this.relationsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.relationsGridView.OptionsView.ShowDetailButtons = false;
            this.relationsGridView.OptionsView.ShowGroupPanel = false;
            this.relationsGridView.OptionsView.ShowIndicator = false;
            this.relationsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.relationsGridView_SelectionChanged);
            this.relationsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.relationsGridView_FocusedRowChanged);
            this.relationsGridView.DoubleClick += new System.EventHandler(this.relationsGridView_DoubleClick);
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "ParentQueryName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "ChildQueryName";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // precalculationsWizardPage
            // 
            this.precalculationsWizardPage.Controls.Add(this.labelControl3);
            this.precalculationsWizardPage.Controls.Add(this.precalculatedItemsCheckedListBoxControl);
            this.precalculationsWizardPage.Controls.Add(this.labelControl2);
            this.precalculationsWizardPage.Name = "precalculationsWizardPage";
            resources.ApplyResources(this.precalculationsWizardPage, "precalculationsWizardPage");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // precalculatedItemsCheckedListBoxControl
            // 
            resources.ApplyResources(this.precalculatedItemsCheckedListBoxControl, "precalculatedItemsCheckedListBoxControl");
            this.precalculatedItemsCheckedListBoxControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("precalculatedItemsCheckedListBoxControl.Appearance.Font")));
            this.precalculatedItemsCheckedListBoxControl.Appearance.Options.UseFont = true;
            this.precalculatedItemsCheckedListBoxControl.Appearance.Options.UseTextOptions = true;
            this.precalculatedItemsCheckedListBoxControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.precalculatedItemsCheckedListBoxControl.CheckOnClick = true;
            this.precalculatedItemsCheckedListBoxControl.Name = "precalculatedItemsCheckedListBoxControl";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.showReportParameterUICheckBox);
            this.optionsTabPage.Name = "optionsTabPage";
            resources.ApplyResources(this.optionsTabPage, "optionsTabPage");
            // 
            // showReportParameterUICheckBox
            // 
            resources.ApplyResources(this.showReportParameterUICheckBox, "showReportParameterUICheckBox");
            this.showReportParameterUICheckBox.Name = "showReportParameterUICheckBox";
            this.showReportParameterUICheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("showReportParameterUICheckBox.Properties.Appearance.Font")));
            this.showReportParameterUICheckBox.Properties.Appearance.Options.UseFont = true;
            this.showReportParameterUICheckBox.Properties.AutoWidth = true;
            this.showReportParameterUICheckBox.Properties.Caption = resources.GetString("showReportParameterUICheckBox.Properties.Caption");
            // 
            // DataSetEditingMainForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSetEditingMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dataSetEditingMainForm_FormClosing);
            this.Load += new System.EventHandler(this.dataSetEditingMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConnectionPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnections.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meConnectionString.Properties)).EndInit();
            this.tablesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.queriesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queriesGridView)).EndInit();
            this.relationsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.relationsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationsGridView)).EndInit();
            this.precalculationsWizardPage.ResumeLayout(false);
            this.precalculationsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.precalculatedItemsCheckedListBoxControl)).EndInit();
            this.optionsTabPage.ResumeLayout(false);
            this.optionsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showReportParameterUICheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage tablesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        protected ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit meConnectionString;
        protected ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton btnConnectionStringExpander;
        protected ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit cbConnections;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDeleteQuery;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEditQuery;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNewQuery;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl queriesGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView queriesGridView;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage relationsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDeleteRelation;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEditRelation;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNewRelation;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl relationsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView relationsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton btnNewConnection;
        private DevExpress.XtraBars.PopupMenu newConnectionPopupMenu;
        private DevExpress.XtraBars.BarButtonItem newConnectionBarButtonItem;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem newConnectionFromProjectBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem newConnectionFromManualBarButtonItem;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEditConnectionString;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage precalculationsWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl precalculatedItemsCheckedListBoxControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage optionsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit showReportParameterUICheckBox;
    }
}
