namespace SybeNix.Main.Search.ForTestCases
{
	partial class SearchForTestCasesForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForTestCasesForm));
            this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.labelSearchResultCount = new System.Windows.Forms.Label();
            this.testCasesGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.testCasesGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathGridPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateCreatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.userCreatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateModifiedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.userModifiedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.processingPictureBox = new System.Windows.Forms.PictureBox();
            this.searchForComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSearch = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonGoto = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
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
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.labelSearchResultCount);
            this.panel1.Controls.Add(this.testCasesGridControl);
            this.panel1.Controls.Add(this.processingPictureBox);
            this.panel1.Controls.Add(this.searchForComboBox);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonSearch);
            this.panel1.Controls.Add(this.buttonGoto);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelSearchResultCount
            // 
            resources.ApplyResources(this.labelSearchResultCount, "labelSearchResultCount");
            this.labelSearchResultCount.Name = "labelSearchResultCount";
            // 
            // testCasesGridControl
            // 
            resources.ApplyResources(this.testCasesGridControl, "testCasesGridControl");
            this.testCasesGridControl.MainView = this.testCasesGridView;
            this.testCasesGridControl.Name = "testCasesGridControl";
            this.testCasesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.testCasesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.testCasesGridView});
            // 
            // testCasesGridView
            // 
            this.testCasesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.pathGridPathColumn,
            this.dateCreatedGridColumn,
            this.userCreatedGridColumn,
            this.dateModifiedGridColumn,
            this.userModifiedGridColumn,
            this.gridColumn7});
            resources.ApplyResources(this.testCasesGridView, "testCasesGridView");
            this.testCasesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.testCasesGridView.GridControl = this.testCasesGridControl;
            this.testCasesGridView.Name = "testCasesGridView";
            this.testCasesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.testCasesGridView.OptionsLayout.StoreAllOptions = true;
            this.testCasesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.testCasesGridView.OptionsView.ColumnAutoWidth = false;
            this.testCasesGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.testCasesGridView.OptionsView.RowAutoHeight = true;
            this.testCasesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.testCasesGridView.OptionsView.ShowGroupPanel = false;
            this.testCasesGridView.OptionsView.ShowIndicator = false;
            this.testCasesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.testCasesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.testCasesGridView_SelectionChanged);
            this.testCasesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.testCasesGridView_FocusedRowChanged);
            this.testCasesGridView.ColumnFilterChanged += new System.EventHandler(this.testCasesGridView_ColumnFilterChanged);
            this.testCasesGridView.DoubleClick += new System.EventHandler(this.resultGridView_DoubleClick);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Title";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            this.nameGridColumn.OptionsColumn.AllowShowHide = false;
            // 
            // pathGridPathColumn
            // 
            resources.ApplyResources(this.pathGridPathColumn, "pathGridPathColumn");
            this.pathGridPathColumn.FieldName = "Path";
            this.pathGridPathColumn.Name = "pathGridPathColumn";
            this.pathGridPathColumn.OptionsColumn.AllowEdit = false;
            // 
            // dateCreatedGridColumn
            // 
            resources.ApplyResources(this.dateCreatedGridColumn, "dateCreatedGridColumn");
            this.dateCreatedGridColumn.ColumnEdit = this.repositoryItemDateEdit1;
            this.dateCreatedGridColumn.DisplayFormat.FormatString = "g";
            this.dateCreatedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedGridColumn.FieldName = "DateCreated";
            this.dateCreatedGridColumn.MaxWidth = 160;
            this.dateCreatedGridColumn.MinWidth = 160;
            this.dateCreatedGridColumn.Name = "dateCreatedGridColumn";
            this.dateCreatedGridColumn.OptionsColumn.AllowEdit = false;
            this.dateCreatedGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // userCreatedGridColumn
            // 
            resources.ApplyResources(this.userCreatedGridColumn, "userCreatedGridColumn");
            this.userCreatedGridColumn.FieldName = "UserCreated";
            this.userCreatedGridColumn.Name = "userCreatedGridColumn";
            this.userCreatedGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // dateModifiedGridColumn
            // 
            resources.ApplyResources(this.dateModifiedGridColumn, "dateModifiedGridColumn");
            this.dateModifiedGridColumn.ColumnEdit = this.repositoryItemDateEdit1;
            this.dateModifiedGridColumn.DisplayFormat.FormatString = "g";
            this.dateModifiedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateModifiedGridColumn.FieldName = "DateModified";
            this.dateModifiedGridColumn.MaxWidth = 160;
            this.dateModifiedGridColumn.MinWidth = 160;
            this.dateModifiedGridColumn.Name = "dateModifiedGridColumn";
            this.dateModifiedGridColumn.OptionsColumn.AllowEdit = false;
            this.dateModifiedGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // userModifiedGridColumn
            // 
            resources.ApplyResources(this.userModifiedGridColumn, "userModifiedGridColumn");
            this.userModifiedGridColumn.FieldName = "UserModified";
            this.userModifiedGridColumn.Name = "userModifiedGridColumn";
            this.userModifiedGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.Name = "gridColumn7";
            // 
            // processingPictureBox
            // 
            resources.ApplyResources(this.processingPictureBox, "processingPictureBox");
            this.processingPictureBox.Name = "processingPictureBox";
            this.processingPictureBox.TabStop = false;
            // 
            // searchForComboBox
            // 
            resources.ApplyResources(this.searchForComboBox, "searchForComboBox");
            this.searchForComboBox.ControlValue = "";
            this.searchForComboBox.Name = "searchForComboBox";
            this.searchForComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchForComboBox.Properties.Appearance.Font")));
            this.searchForComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchForComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchForComboBox.Properties.Buttons"))))});
            this.searchForComboBox.Properties.DropDownRows = 20;
            this.searchForComboBox.Properties.NullValuePrompt = resources.GetString("searchForComboBox.Properties.NullValuePrompt");
            this.searchForComboBox.SelectedIndexChanged += new System.EventHandler(this.searchForComboBox_SelectedIndexChanged);
            this.searchForComboBox.EditValueChanged += new System.EventHandler(this.searchForComboBox_TextUpdate);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSearch.Appearance.Font")));
            this.buttonSearch.Appearance.Options.UseFont = true;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.WantDrawFocusRectangle = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGoto.Appearance.Font")));
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.WantDrawFocusRectangle = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // SearchForTestCasesForm
            // 
            this.AcceptButton = this.buttonSearch;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "SearchForTestCasesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchForTestCasesForm_FormClosing);
            this.Load += new System.EventHandler(this.SearchForTestCasesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
	    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
	    private System.Windows.Forms.PictureBox processingPictureBox;
	    private Helper.ExtendedControl.HistoryComboBox searchForComboBox;
	    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
	    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSearch;
	    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonGoto;
	    private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl testCasesGridControl;
	    private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView testCasesGridView;
	    private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
	    private DevExpress.XtraGrid.Columns.GridColumn pathGridPathColumn;
	    private DevExpress.XtraGrid.Columns.GridColumn dateCreatedGridColumn;
	    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
	    private DevExpress.XtraGrid.Columns.GridColumn userCreatedGridColumn;
	    private DevExpress.XtraGrid.Columns.GridColumn dateModifiedGridColumn;
	    private DevExpress.XtraGrid.Columns.GridColumn userModifiedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private System.Windows.Forms.Label labelSearchResultCount;
	}
}
