namespace SybeNix.Main.Attributes
{
	partial class AttributesControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributesControl));
			this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.attributesGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
			this.attributesGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.dummyEntryKeepItToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
			this.newPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
			((System.ComponentModel.ISupportInitialize)(this.attributesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attributesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "buttonEdit");
			this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
			this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
			this.buttonEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Appearance.Image")));
			this.buttonEdit.Appearance.Options.UseFont = true;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.WantDrawFocusRectangle = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
			this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
			this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
			this.buttonDelete.Appearance.Options.UseFont = true;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.WantDrawFocusRectangle = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// attributesGridControl
			// 
			resources.ApplyResources(this.attributesGridControl, "attributesGridControl");
			this.attributesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("attributesGridControl.EmbeddedNavigator.AccessibleDescription");
			this.attributesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("attributesGridControl.EmbeddedNavigator.AccessibleName");
			this.attributesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("attributesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.attributesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("attributesGridControl.EmbeddedNavigator.Anchor")));
			this.attributesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("attributesGridControl.EmbeddedNavigator.BackgroundImage")));
			this.attributesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("attributesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.attributesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("attributesGridControl.EmbeddedNavigator.ImeMode")));
			this.attributesGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("attributesGridControl.EmbeddedNavigator.MaximumSize")));
			this.attributesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("attributesGridControl.EmbeddedNavigator.TextLocation")));
			this.attributesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("attributesGridControl.EmbeddedNavigator.ToolTip");
			this.attributesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("attributesGridControl.EmbeddedNavigator.ToolTipIconType")));
			this.attributesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("attributesGridControl.EmbeddedNavigator.ToolTipTitle");
			this.attributesGridControl.MainView = this.attributesGridView;
			this.attributesGridControl.Name = "attributesGridControl";
			this.attributesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.attributesGridView});
			// 
			// attributesGridView
			// 
			resources.ApplyResources(this.attributesGridView, "attributesGridView");
			this.attributesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
			this.attributesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.attributesGridView.GridControl = this.attributesGridControl;
			this.attributesGridView.GroupCount = 1;
			this.attributesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.attributesGridView.Name = "attributesGridView";
			this.attributesGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.attributesGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.attributesGridView.OptionsBehavior.Editable = false;
			this.attributesGridView.OptionsCustomization.AllowFilter = false;
			this.attributesGridView.OptionsCustomization.AllowGroup = false;
			this.attributesGridView.OptionsDetail.EnableMasterViewMode = false;
			this.attributesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.attributesGridView.OptionsSelection.MultiSelect = true;
			this.attributesGridView.OptionsView.ShowGroupPanel = false;
			this.attributesGridView.OptionsView.ShowIndicator = false;
			this.attributesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.attributesGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.attributesGridView_RowStyle);
			this.attributesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.attributesGridView_SelectionChanged);
			this.attributesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.attributesGridView_FocusedRowChanged);
			this.attributesGridView.DoubleClick += new System.EventHandler(this.attributesListView_DoubleClick);
			// 
			// gridColumn10
			// 
			resources.ApplyResources(this.gridColumn10, "gridColumn10");
			this.gridColumn10.FieldName = "UICategoryName";
			this.gridColumn10.Name = "gridColumn10";
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.FieldName = "Name";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			resources.ApplyResources(this.gridColumn2, "gridColumn2");
			this.gridColumn2.FieldName = "ValueFormatted";
			this.gridColumn2.Name = "gridColumn2";
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.FieldName = "Entail";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.dummyEntryKeepItToolStripMenuItem});
			this.barManager.MaxItemId = 1;
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.CausesValidation = false;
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
			// dummyEntryKeepItToolStripMenuItem
			// 
			resources.ApplyResources(this.dummyEntryKeepItToolStripMenuItem, "dummyEntryKeepItToolStripMenuItem");
			this.dummyEntryKeepItToolStripMenuItem.Id = 0;
			this.dummyEntryKeepItToolStripMenuItem.Name = "dummyEntryKeepItToolStripMenuItem";
			// 
			// newPopupMenu
			// 
			this.newPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.dummyEntryKeepItToolStripMenuItem)});
			this.newPopupMenu.Manager = this.barManager;
			this.newPopupMenu.Name = "newPopupMenu";
			this.newPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.newContextMenuStrip_Opening);
			// 
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
			this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
			this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
			this.buttonNew.Appearance.Options.UseFont = true;
			this.buttonNew.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonNew.DropDownControl = this.newPopupMenu;
			this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
			this.buttonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonNew.MenuManager = this.barManager;
			this.buttonNew.Name = "buttonNew";
			// 
			// AttributesControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributesControl.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributesControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributesControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.attributesGridControl);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AttributesControl";
			this.Load += new System.EventHandler(this.AttributesControl_Load);
			this.VisibleChanged += new System.EventHandler(this.AttributesControl_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.attributesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attributesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newPopupMenu)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl attributesGridControl;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView attributesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem dummyEntryKeepItToolStripMenuItem;
		private DevExpress.XtraBars.PopupMenu newPopupMenu;
		private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonNew;
	}
}
