namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
	partial class TestVariantPresetsControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestVariantPresetsControl));
			this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonClone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.presetsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
			this.presetsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.presetsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presetsGridView)).BeginInit();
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
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
			this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
			this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
			this.buttonNew.Appearance.Options.UseFont = true;
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.WantDrawFocusRectangle = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonClone
			// 
			resources.ApplyResources(this.buttonClone, "buttonClone");
			this.buttonClone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClone.Appearance.Font")));
			this.buttonClone.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClone.Appearance.GradientMode")));
			this.buttonClone.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClone.Appearance.Image")));
			this.buttonClone.Appearance.Options.UseFont = true;
			this.buttonClone.Name = "buttonClone";
			this.buttonClone.WantDrawFocusRectangle = true;
			this.buttonClone.Click += new System.EventHandler(this.buttonClone_Click);
			// 
			// presetsGridControl
			// 
			resources.ApplyResources(this.presetsGridControl, "presetsGridControl");
			this.presetsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("presetsGridControl.EmbeddedNavigator.AccessibleDescription");
			this.presetsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("presetsGridControl.EmbeddedNavigator.AccessibleName");
			this.presetsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("presetsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.presetsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("presetsGridControl.EmbeddedNavigator.Anchor")));
			this.presetsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("presetsGridControl.EmbeddedNavigator.BackgroundImage")));
			this.presetsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("presetsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.presetsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("presetsGridControl.EmbeddedNavigator.ImeMode")));
			this.presetsGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("presetsGridControl.EmbeddedNavigator.MaximumSize")));
			this.presetsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("presetsGridControl.EmbeddedNavigator.TextLocation")));
			this.presetsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("presetsGridControl.EmbeddedNavigator.ToolTip");
			this.presetsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("presetsGridControl.EmbeddedNavigator.ToolTipIconType")));
			this.presetsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("presetsGridControl.EmbeddedNavigator.ToolTipTitle");
			this.presetsGridControl.MainView = this.presetsGridView;
			this.presetsGridControl.Name = "presetsGridControl";
			this.presetsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.presetsGridView});
			// 
			// presetsGridView
			// 
			resources.ApplyResources(this.presetsGridView, "presetsGridView");
			this.presetsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn10,
			this.gridColumn1,
			this.gridColumn2});
			this.presetsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.presetsGridView.GridControl = this.presetsGridControl;
			this.presetsGridView.GroupCount = 1;
			this.presetsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.presetsGridView.Name = "presetsGridView";
			this.presetsGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.presetsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.presetsGridView.OptionsBehavior.Editable = false;
			this.presetsGridView.OptionsCustomization.AllowFilter = false;
			this.presetsGridView.OptionsCustomization.AllowGroup = false;
			this.presetsGridView.OptionsDetail.EnableMasterViewMode = false;
			this.presetsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.presetsGridView.OptionsSelection.MultiSelect = true;
			this.presetsGridView.OptionsView.ShowGroupPanel = false;
			this.presetsGridView.OptionsView.ShowIndicator = false;
			this.presetsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.presetsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.presetsGridView_SelectionChanged);
			this.presetsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.presetsGridView_FocusedRowChanged);
			this.presetsGridView.DoubleClick += new System.EventHandler(this.attributeStylesListView_DoubleClick);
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
			this.gridColumn2.FieldName = "PresetValueGroupsCount";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowMove = false;
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			// 
			// TestVariantPresetsControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestVariantPresetsControl.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("TestVariantPresetsControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("TestVariantPresetsControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.presetsGridControl);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonClone);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonNew);
			this.Name = "TestVariantPresetsControl";
			this.Load += new System.EventHandler(this.testVariantsControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.presetsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presetsGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClone;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl presetsGridControl;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView presetsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
	}
}
