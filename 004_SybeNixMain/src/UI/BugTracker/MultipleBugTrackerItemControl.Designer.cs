namespace SybeNix.Main.UI.BugTracker
{
    partial class MultipleBugTrackerItemControl
    {
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl bugsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView bugsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn bugNumberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn bugDateGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonUpdateBug;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNewBug;
        private DevExpress.XtraGrid.Columns.GridColumn bugUserGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOpenBug;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleBugTrackerItemControl));
            this.bugsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.bugsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.bugNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bugDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bugUserGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonUpdateBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNewBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOpenBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bugsGridControl
            // 
            resources.ApplyResources(this.bugsGridControl, "bugsGridControl");
            this.bugsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("bugsGridControl.EmbeddedNavigator.AccessibleDescription");
            this.bugsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("bugsGridControl.EmbeddedNavigator.AccessibleName");
            this.bugsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bugsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.bugsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bugsGridControl.EmbeddedNavigator.Anchor")));
            this.bugsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bugsGridControl.EmbeddedNavigator.BackgroundImage")));
            this.bugsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("bugsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.bugsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bugsGridControl.EmbeddedNavigator.ImeMode")));
            this.bugsGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("bugsGridControl.EmbeddedNavigator.MaximumSize")));
            this.bugsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("bugsGridControl.EmbeddedNavigator.TextLocation")));
            this.bugsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("bugsGridControl.EmbeddedNavigator.ToolTip");
            this.bugsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("bugsGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.bugsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("bugsGridControl.EmbeddedNavigator.ToolTipTitle");
            this.bugsGridControl.MainView = this.bugsGridView;
            this.bugsGridControl.Name = "bugsGridControl";
            this.bugsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bugsGridView});
            this.bugsGridControl.DoubleClick += new System.EventHandler(this.bugsGridControl_DoubleClick);
            // 
            // bugsGridView
            // 
            resources.ApplyResources(this.bugsGridView, "bugsGridView");
            this.bugsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bugNumberGridColumn,
            this.bugDateGridColumn,
            this.bugUserGridColumn});
            this.bugsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.bugsGridView.GridControl = this.bugsGridControl;
            this.bugsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.bugsGridView.Name = "bugsGridView";
            this.bugsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.bugsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.bugsGridView.OptionsBehavior.Editable = false;
            this.bugsGridView.OptionsCustomization.AllowFilter = false;
            this.bugsGridView.OptionsCustomization.AllowGroup = false;
            this.bugsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.bugsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bugsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.bugsGridView.OptionsView.ShowGroupPanel = false;
            this.bugsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bugsGridView.OptionsView.ShowIndicator = false;
            this.bugsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bugsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.bugsGridView_SelectionChanged);
            this.bugsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bugsGridView_FocusedRowChanged);
            // 
            // bugNumberGridColumn
            // 
            resources.ApplyResources(this.bugNumberGridColumn, "bugNumberGridColumn");
            this.bugNumberGridColumn.FieldName = "AlternativeIssueIDIntelligent";
            this.bugNumberGridColumn.Name = "bugNumberGridColumn";
            this.bugNumberGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // bugDateGridColumn
            // 
            resources.ApplyResources(this.bugDateGridColumn, "bugDateGridColumn");
            this.bugDateGridColumn.FieldName = "DateCreated";
            this.bugDateGridColumn.Name = "bugDateGridColumn";
            this.bugDateGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // bugUserGridColumn
            // 
            resources.ApplyResources(this.bugUserGridColumn, "bugUserGridColumn");
            this.bugUserGridColumn.FieldName = "UserSamNameCreatedIntelligent";
            this.bugUserGridColumn.Name = "bugUserGridColumn";
            // 
            // buttonUpdateBug
            // 
            resources.ApplyResources(this.buttonUpdateBug, "buttonUpdateBug");
            this.buttonUpdateBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonUpdateBug.Appearance.Font")));
            this.buttonUpdateBug.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonUpdateBug.Appearance.GradientMode")));
            this.buttonUpdateBug.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdateBug.Appearance.Image")));
            this.buttonUpdateBug.Appearance.Options.UseFont = true;
            this.buttonUpdateBug.Name = "buttonUpdateBug";
            this.buttonUpdateBug.WantDrawFocusRectangle = true;
            this.buttonUpdateBug.Click += new System.EventHandler(this.buttonUpdateBug_Click);
            // 
            // buttonNewBug
            // 
            resources.ApplyResources(this.buttonNewBug, "buttonNewBug");
            this.buttonNewBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewBug.Appearance.Font")));
            this.buttonNewBug.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNewBug.Appearance.GradientMode")));
            this.buttonNewBug.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewBug.Appearance.Image")));
            this.buttonNewBug.Appearance.Options.UseFont = true;
            this.buttonNewBug.Name = "buttonNewBug";
            this.buttonNewBug.WantDrawFocusRectangle = true;
            this.buttonNewBug.Click += new System.EventHandler(this.buttonNewBug_Click);
            // 
            // buttonOpenBug
            // 
            resources.ApplyResources(this.buttonOpenBug, "buttonOpenBug");
            this.buttonOpenBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpenBug.Appearance.Font")));
            this.buttonOpenBug.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOpenBug.Appearance.GradientMode")));
            this.buttonOpenBug.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenBug.Appearance.Image")));
            this.buttonOpenBug.Appearance.Options.UseFont = true;
            this.buttonOpenBug.Name = "buttonOpenBug";
            this.buttonOpenBug.WantDrawFocusRectangle = true;
            this.buttonOpenBug.Click += new System.EventHandler(this.buttonOpenBug_Click);
            // 
            // MultipleBugTrackerItemControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MultipleBugTrackerItemControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("MultipleBugTrackerItemControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("MultipleBugTrackerItemControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonOpenBug);
            this.Controls.Add(this.bugsGridControl);
            this.Controls.Add(this.buttonUpdateBug);
            this.Controls.Add(this.buttonNewBug);
            this.Name = "MultipleBugTrackerItemControl";
            this.Load += new System.EventHandler(this.PlannedTestCaseBugTrackerItemsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
