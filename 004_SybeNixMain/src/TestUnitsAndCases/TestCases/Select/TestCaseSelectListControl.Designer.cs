using SybeNix.Main.Helper.Grid;

namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select {
	partial class TestCaseSelectListControl {
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseSelectListControl));
			this.filterComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
			this.fillProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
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
			this.fillBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.countLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.filterStartTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.filterComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fillProgressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// filterComboBox
			// 
			resources.ApplyResources(this.filterComboBox, "filterComboBox");
			this.filterComboBox.ControlValue = "";
			this.filterComboBox.Name = "filterComboBox";
			this.filterComboBox.Properties.ActionButtonIndex = 1;
			this.filterComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterComboBox.Properties.Appearance.Font")));
			this.filterComboBox.Properties.Appearance.Options.UseFont = true;
			this.filterComboBox.Properties.AutoComplete = false;
			this.filterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterComboBox.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterComboBox.Properties.Buttons1"))))});
			this.filterComboBox.Properties.DropDownRows = 20;
			this.filterComboBox.Properties.NullValuePrompt = resources.GetString("filterComboBox.Properties.NullValuePrompt");
			this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
			this.filterComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterComboBox_ButtonClick);
			this.filterComboBox.TextChanged += new System.EventHandler(this.historyComboBox1_TextChanged);
			this.filterComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterComboBox_KeyDown);
			// 
			// fillProgressBar
			// 
			resources.ApplyResources(this.fillProgressBar, "fillProgressBar");
			this.fillProgressBar.Name = "fillProgressBar";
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
			this.testCasesGridView.OptionsView.RowAutoHeight = true;
			this.testCasesGridView.OptionsView.ShowGroupPanel = false;
			this.testCasesGridView.OptionsView.ShowIndicator = false;
			this.testCasesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.testCasesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.testCasesGridView_SelectionChanged);
			this.testCasesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.testCasesGridView_FocusedRowChanged);
			this.testCasesGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.testCasesGridView_FocusedColumnChanged);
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
			// fillBackgroundWorker
			// 
			this.fillBackgroundWorker.WorkerReportsProgress = true;
			this.fillBackgroundWorker.WorkerSupportsCancellation = true;
			this.fillBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillBackgroundWorker_DoWork);
			this.fillBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillBackgroundWorker_ProgressChanged);
			this.fillBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillBackgroundWorker_RunWorkerCompleted);
			// 
			// countLabel
			// 
			resources.ApplyResources(this.countLabel, "countLabel");
			this.countLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("countLabel.Appearance.Font")));
			this.countLabel.Appearance.Options.UseFont = true;
			this.countLabel.Name = "countLabel";
			// 
			// filterStartTimer
			// 
			this.filterStartTimer.Tick += new System.EventHandler(this.filterStartTimer_Tick);
			// 
			// TestCaseSelectListControl
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseSelectListControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.testCasesGridControl);
			this.Controls.Add(this.filterComboBox);
			this.Controls.Add(this.fillProgressBar);
			this.Controls.Add(this.countLabel);
			this.Name = "TestCaseSelectListControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.TestUnitSelectFilterControlNew_Load);
			this.VisibleChanged += new System.EventHandler(this.testSuitSelectFilterControl_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.filterComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fillProgressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterComboBox;
		private DevExpress.XtraEditors.MarqueeProgressBarControl fillProgressBar;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl testCasesGridControl;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView testCasesGridView;
		private System.ComponentModel.BackgroundWorker fillBackgroundWorker;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn pathGridPathColumn;
		private DevExpress.XtraGrid.Columns.GridColumn dateCreatedGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn userCreatedGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn dateModifiedGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn userModifiedGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl countLabel;
		private System.Windows.Forms.Timer filterStartTimer;
	}
}
