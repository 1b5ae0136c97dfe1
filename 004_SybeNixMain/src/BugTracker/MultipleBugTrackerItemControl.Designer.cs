namespace SybeNix.Main.BugTracker
{
    partial class MultipleBugTrackerItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl bugsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView bugsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn bugNumberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn bugDateGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonUpdateBug;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNewBug;
        private DevExpress.XtraGrid.Columns.GridColumn bugUserGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOpenBug;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonLinkToExistingBug;
        private DevExpress.XtraGrid.Columns.GridColumn stateGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonUpdateStatus;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleBugTrackerItemControl));
            this.bugsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.bugsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.bugNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bugDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bugUserGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonUpdateBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNewBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOpenBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonLinkToExistingBug = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonUpdateStatus = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bugsGridControl
            // 
            resources.ApplyResources(this.bugsGridControl, "bugsGridControl");
            this.bugsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.bugsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bugsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.bugsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bugsGridControl.EmbeddedNavigator.Anchor")));
            this.bugsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("bugsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.bugsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bugsGridControl.EmbeddedNavigator.ImeMode")));
            this.bugsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("bugsGridControl.EmbeddedNavigator.TextLocation")));
            this.bugsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("bugsGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.bugsGridControl.MainView = this.bugsGridView;
            this.bugsGridControl.Name = "bugsGridControl";
            this.bugsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bugsGridView});
            // 
            // bugsGridView
            // 
            this.bugsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bugNumberGridColumn,
            this.bugDateGridColumn,
            this.stateGridColumn,
            this.bugUserGridColumn});
            resources.ApplyResources(this.bugsGridView, "bugsGridView");
            this.bugsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.bugsGridView.GridControl = this.bugsGridControl;
            this.bugsGridView.Name = "bugsGridView";
            this.bugsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.bugsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.bugsGridView.OptionsBehavior.Editable = false;
            this.bugsGridView.OptionsCustomization.AllowFilter = false;
            this.bugsGridView.OptionsCustomization.AllowGroup = false;
            this.bugsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.bugsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bugsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.bugsGridView.OptionsView.ShowGroupPanel = false;
            this.bugsGridView.OptionsView.ShowIndicator = false;
            this.bugsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.bugsGridView_SelectionChanged);
            this.bugsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bugsGridView_FocusedRowChanged);
            this.bugsGridView.DoubleClick += new System.EventHandler(this.bugsGridView_DoubleClick);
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
            // stateGridColumn
            // 
            resources.ApplyResources(this.stateGridColumn, "stateGridColumn");
            this.stateGridColumn.FieldName = "State";
            this.stateGridColumn.Name = "stateGridColumn";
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
            this.buttonUpdateBug.Appearance.Options.UseFont = true;
            this.buttonUpdateBug.Name = "buttonUpdateBug";
            this.buttonUpdateBug.WantDrawFocusRectangle = true;
            this.buttonUpdateBug.Click += new System.EventHandler(this.buttonUpdateBug_Click);
            // 
            // buttonNewBug
            // 
            resources.ApplyResources(this.buttonNewBug, "buttonNewBug");
            this.buttonNewBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewBug.Appearance.Font")));
            this.buttonNewBug.Appearance.Options.UseFont = true;
            this.buttonNewBug.Name = "buttonNewBug";
            this.buttonNewBug.WantDrawFocusRectangle = true;
            this.buttonNewBug.Click += new System.EventHandler(this.buttonNewBug_Click);
            // 
            // buttonOpenBug
            // 
            resources.ApplyResources(this.buttonOpenBug, "buttonOpenBug");
            this.buttonOpenBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpenBug.Appearance.Font")));
            this.buttonOpenBug.Appearance.Options.UseFont = true;
            this.buttonOpenBug.Name = "buttonOpenBug";
            this.buttonOpenBug.WantDrawFocusRectangle = true;
            this.buttonOpenBug.Click += new System.EventHandler(this.buttonOpenBug_Click);
            // 
            // buttonLinkToExistingBug
            // 
            resources.ApplyResources(this.buttonLinkToExistingBug, "buttonLinkToExistingBug");
            this.buttonLinkToExistingBug.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonLinkToExistingBug.Appearance.Font")));
            this.buttonLinkToExistingBug.Appearance.Options.UseFont = true;
            this.buttonLinkToExistingBug.Name = "buttonLinkToExistingBug";
            this.buttonLinkToExistingBug.WantDrawFocusRectangle = true;
            this.buttonLinkToExistingBug.Click += new System.EventHandler(this.buttonLinkToExistingBug_Click);
            // 
            // buttonUpdateStatus
            // 
            resources.ApplyResources(this.buttonUpdateStatus, "buttonUpdateStatus");
            this.buttonUpdateStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonUpdateStatus.Appearance.Font")));
            this.buttonUpdateStatus.Appearance.Options.UseFont = true;
            this.buttonUpdateStatus.Name = "buttonUpdateStatus";
            this.buttonUpdateStatus.WantDrawFocusRectangle = true;
            this.buttonUpdateStatus.Click += new System.EventHandler(this.buttonUpdateStatus_Click);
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
            // MultipleBugTrackerItemControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MultipleBugTrackerItemControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonOpenBug);
            this.Controls.Add(this.bugsGridControl);
            this.Controls.Add(this.buttonUpdateStatus);
            this.Controls.Add(this.buttonUpdateBug);
            this.Controls.Add(this.buttonLinkToExistingBug);
            this.Controls.Add(this.buttonNewBug);
            this.Name = "MultipleBugTrackerItemControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PlannedTestCaseBugTrackerItemsControl_Load);
            this.VisibleChanged += new System.EventHandler(this.MultipleBugTrackerItemControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bugsGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
