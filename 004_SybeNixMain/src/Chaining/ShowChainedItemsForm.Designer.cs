namespace SybeNix.Main.Chaining
    {
    partial class ShowChainedItemsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowChainedItemsForm));
            this.panel3 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonGotoItem = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.itemsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.itemsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel3.Appearance.BackColor")));
            this.panel3.Appearance.Options.UseBackColor = true;
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel3.Controls.Add(this.buttonDelete);
            this.panel3.Controls.Add(this.buttonGotoItem);
            this.panel3.Controls.Add(this.itemsGridControl);
            this.panel3.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonGotoItem
            // 
            resources.ApplyResources(this.buttonGotoItem, "buttonGotoItem");
            this.buttonGotoItem.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGotoItem.Appearance.Font")));
            this.buttonGotoItem.Appearance.Options.UseFont = true;
            this.buttonGotoItem.Image = ((System.Drawing.Image)(resources.GetObject("buttonGotoItem.Image")));
            this.buttonGotoItem.Name = "buttonGotoItem";
            this.buttonGotoItem.WantDrawFocusRectangle = true;
            this.buttonGotoItem.Click += new System.EventHandler(this.buttonGotoItem_Click);
            // 
            // itemsGridControl
            // 
            resources.ApplyResources(this.itemsGridControl, "itemsGridControl");
            this.itemsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.itemsGridControl.MainView = this.itemsGridView;
            this.itemsGridControl.Name = "itemsGridControl";
            this.itemsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itemsGridView});
            // 
            // itemsGridView
            // 
            this.itemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idGridColumn,
            this.nameGridColumn,
            this.typeGridColumn,
            this.statusGridColumn,
            this.pathGridColumn});
            resources.ApplyResources(this.itemsGridView, "itemsGridView");
            this.itemsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.itemsGridView.GridControl = this.itemsGridControl;
            this.itemsGridView.Name = "itemsGridView";
            this.itemsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.itemsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.itemsGridView.OptionsBehavior.Editable = false;
            this.itemsGridView.OptionsCustomization.AllowFilter = false;
            this.itemsGridView.OptionsCustomization.AllowGroup = false;
            this.itemsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.itemsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.itemsGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.itemsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.itemsGridView.OptionsView.ShowGroupPanel = false;
            this.itemsGridView.OptionsView.ShowIndicator = false;
            this.itemsGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.itemsGridView_RowStyle);
            this.itemsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.workbookGridView_SelectionChanged);
            this.itemsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.workbookGridView_FocusedRowChanged);
            this.itemsGridView.DoubleClick += new System.EventHandler(this.itemsGridView_DoubleClick);
            // 
            // idGridColumn
            // 
            resources.ApplyResources(this.idGridColumn, "idGridColumn");
            this.idGridColumn.FieldName = "ChainItemID";
            this.idGridColumn.MaxWidth = 60;
            this.idGridColumn.MinWidth = 60;
            this.idGridColumn.Name = "idGridColumn";
            this.idGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.nameGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "ChainItemName";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // typeGridColumn
            // 
            resources.ApplyResources(this.typeGridColumn, "typeGridColumn");
            this.typeGridColumn.FieldName = "ChainItemUserReadableType";
            this.typeGridColumn.MinWidth = 10;
            this.typeGridColumn.Name = "typeGridColumn";
            this.typeGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // statusGridColumn
            // 
            resources.ApplyResources(this.statusGridColumn, "statusGridColumn");
            this.statusGridColumn.FieldName = "UserReadableReviewItemEditState";
            this.statusGridColumn.Name = "statusGridColumn";
            this.statusGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // pathGridColumn
            // 
            resources.ApplyResources(this.pathGridColumn, "pathGridColumn");
            this.pathGridColumn.FieldName = "ChainItemVisualParentPath";
            this.pathGridColumn.Name = "pathGridColumn";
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
            // ShowChainedItemsForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowLinkedItemsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowLinkedItemsForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowLinkedItemsForm_Load);
            this.Shown += new System.EventHandler(this.ShowLinkedItemsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel3;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonGotoItem;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl itemsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView itemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn idGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statusGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
        }
    }
