using System.ComponentModel;
using DevExpress.XtraGrid.Columns;

namespace SybeNix.Main.Attributes
{
    partial class AttributeStylesControl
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

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeStylesControl));
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.stylesGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.stylesGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).BeginInit();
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
            // stylesGridControl
            // 
            resources.ApplyResources(this.stylesGridControl, "stylesGridControl");
            // 
            // 
            // 
            this.stylesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleDescription");
            this.stylesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleName");
            this.stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.stylesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("stylesGridControl.EmbeddedNavigator.Anchor")));
            this.stylesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImage")));
            this.stylesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.stylesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ImeMode")));
            this.stylesGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("stylesGridControl.EmbeddedNavigator.MaximumSize")));
            this.stylesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("stylesGridControl.EmbeddedNavigator.TextLocation")));
            this.stylesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTip");
            this.stylesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.stylesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTipTitle");
            this.stylesGridControl.MainView = this.stylesGridView;
            this.stylesGridControl.Name = "stylesGridControl";
            this.stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stylesGridView});
            // 
            // stylesGridView
            // 
            resources.ApplyResources(this.stylesGridView, "stylesGridView");
            this.stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn1});
            this.stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.stylesGridView.GridControl = this.stylesGridControl;
            this.stylesGridView.GroupCount = 1;
            this.stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.stylesGridView.Name = "stylesGridView";
            this.stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.stylesGridView.OptionsBehavior.Editable = false;
            this.stylesGridView.OptionsCustomization.AllowFilter = false;
            this.stylesGridView.OptionsCustomization.AllowGroup = false;
            this.stylesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.stylesGridView.OptionsSelection.MultiSelect = true;
            this.stylesGridView.OptionsView.ShowGroupPanel = false;
            this.stylesGridView.OptionsView.ShowIndicator = false;
            this.stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.stylesGridView_SelectionChanged);
            this.stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.stylesGridView_FocusedRowChanged);
            this.stylesGridView.DoubleClick += new System.EventHandler(this.attributesListView_DoubleClick);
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeStylesControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeStylesControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeStylesControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stylesGridControl);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Name = "AttributeStylesControl";
            this.Load += new System.EventHandler(this.AttributeStylesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl stylesGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView stylesGridView;
        private GridColumn gridColumn10;
        private GridColumn gridColumn1;
    }
}
