namespace SybeNix.Main.UI.TestUnitsAndCases.TestVariants
{
	partial class TestVariantsControl
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestVariantsControl));
			this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.variantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
			this.variantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.variantsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.variantsGridView)).BeginInit();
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
			// buttonMoveUp
			// 
			resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
			this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
			this.buttonMoveUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveUp.Appearance.GradientMode")));
			this.buttonMoveUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Appearance.Image")));
			this.buttonMoveUp.Appearance.Options.UseFont = true;
			this.buttonMoveUp.Name = "buttonMoveUp";
			this.buttonMoveUp.WantDrawFocusRectangle = true;
			this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
			// 
			// buttonMoveDown
			// 
			resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
			this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
			this.buttonMoveDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveDown.Appearance.GradientMode")));
			this.buttonMoveDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Appearance.Image")));
			this.buttonMoveDown.Appearance.Options.UseFont = true;
			this.buttonMoveDown.Name = "buttonMoveDown";
			this.buttonMoveDown.WantDrawFocusRectangle = true;
			this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
			// 
			// variantsGridControl
			// 
			resources.ApplyResources(this.variantsGridControl, "variantsGridControl");
			this.variantsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("variantsGridControl.EmbeddedNavigator.AccessibleDescription");
			this.variantsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("variantsGridControl.EmbeddedNavigator.AccessibleName");
			this.variantsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("variantsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.variantsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("variantsGridControl.EmbeddedNavigator.Anchor")));
			this.variantsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("variantsGridControl.EmbeddedNavigator.BackgroundImage")));
			this.variantsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("variantsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.variantsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("variantsGridControl.EmbeddedNavigator.ImeMode")));
			this.variantsGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("variantsGridControl.EmbeddedNavigator.MaximumSize")));
			this.variantsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("variantsGridControl.EmbeddedNavigator.TextLocation")));
			this.variantsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("variantsGridControl.EmbeddedNavigator.ToolTip");
			this.variantsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("variantsGridControl.EmbeddedNavigator.ToolTipIconType")));
			this.variantsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("variantsGridControl.EmbeddedNavigator.ToolTipTitle");
			this.variantsGridControl.MainView = this.variantsGridView;
			this.variantsGridControl.Name = "variantsGridControl";
			this.variantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.variantsGridView});
			// 
			// variantsGridView
			// 
			resources.ApplyResources(this.variantsGridView, "variantsGridView");
			this.variantsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn3});
			this.variantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.variantsGridView.GridControl = this.variantsGridControl;
			this.variantsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.variantsGridView.Name = "variantsGridView";
			this.variantsGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.variantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.variantsGridView.OptionsBehavior.Editable = false;
			this.variantsGridView.OptionsCustomization.AllowColumnMoving = false;
			this.variantsGridView.OptionsCustomization.AllowColumnResizing = false;
			this.variantsGridView.OptionsCustomization.AllowFilter = false;
			this.variantsGridView.OptionsCustomization.AllowGroup = false;
			this.variantsGridView.OptionsCustomization.AllowSort = false;
			this.variantsGridView.OptionsDetail.EnableMasterViewMode = false;
			this.variantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.variantsGridView.OptionsSelection.MultiSelect = true;
			this.variantsGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.variantsGridView.OptionsView.ShowGroupPanel = false;
			this.variantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.variantsGridView.OptionsView.ShowIndicator = false;
			this.variantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.variantsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.variantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.variantsGridView_SelectionChanged);
			this.variantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.variantsGridView_FocusedRowChanged);
			this.variantsGridView.DoubleClick += new System.EventHandler(this.attributeStylesListView_DoubleClick);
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
			this.gridColumn2.FieldName = "ValuesCount";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowMove = false;
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.FieldName = "OrderPosition";
			this.gridColumn3.Name = "gridColumn3";
			// 
			// TestVariantsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.variantsGridControl);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonMoveDown);
			this.Controls.Add(this.buttonMoveUp);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonNew);
			this.Name = "TestVariantsControl";
			this.Load += new System.EventHandler(this.testVariantsControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.variantsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.variantsGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveUp;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveDown;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl variantsGridControl;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView variantsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
	}
}
