namespace SybeNix.Main.BugTracker
{
    partial class LastBugTrackerSyncResultForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.itemsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.itemsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.bugIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reporterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.countLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonGoTo = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemsGridControl
            // 
            this.itemsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsGridControl.MainView = this.itemsGridView;
            this.itemsGridControl.Name = "itemsGridControl";
            this.itemsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itemsGridView});
            // 
            // itemsGridView
            // 
            this.itemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bugIDGridColumn,
            this.dateGridColumn,
            this.reporterGridColumn,
            this.textGridColumn});
            this.itemsGridView.GridControl = this.itemsGridControl;
            this.itemsGridView.Name = "itemsGridView";
            this.itemsGridView.OptionsBehavior.Editable = false;
            this.itemsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.itemsGridView_FocusedRowChanged);
            // 
            // bugIDGridColumn
            // 
            this.bugIDGridColumn.Caption = "Issue";
            this.bugIDGridColumn.FieldName = "BugID";
            this.bugIDGridColumn.Name = "bugIDGridColumn";
            this.bugIDGridColumn.Visible = true;
            this.bugIDGridColumn.VisibleIndex = 0;
            // 
            // dateGridColumn
            // 
            this.dateGridColumn.Caption = "Date";
            this.dateGridColumn.FieldName = "BugTrackerDate";
            this.dateGridColumn.Name = "dateGridColumn";
            this.dateGridColumn.Visible = true;
            this.dateGridColumn.VisibleIndex = 1;
            // 
            // reporterGridColumn
            // 
            this.reporterGridColumn.Caption = "Reporter";
            this.reporterGridColumn.FieldName = "BugTrackerReporter";
            this.reporterGridColumn.Name = "reporterGridColumn";
            this.reporterGridColumn.Visible = true;
            this.reporterGridColumn.VisibleIndex = 2;
            // 
            // textGridColumn
            // 
            this.textGridColumn.Caption = "Note";
            this.textGridColumn.FieldName = "BugTrackerText";
            this.textGridColumn.Name = "textGridColumn";
            this.textGridColumn.Visible = true;
            this.textGridColumn.VisibleIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.countLabel);
            this.panel1.Controls.Add(this.buttonGoTo);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 40);
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(12, 13);
            this.countLabel.Name = "countLabel";
            // 
            // buttonGoTo
            // 
            this.buttonGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGoTo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGoTo.Location = new System.Drawing.Point(390, 8);
            this.buttonGoTo.Name = "buttonGoTo";
            this.buttonGoTo.Size = new System.Drawing.Size(88, 24);
            this.buttonGoTo.Text = "Go to";
            this.buttonGoTo.Click += new System.EventHandler(this.buttonGoTo_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(484, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.Text = "Close";
            // 
            // LastBugTrackerSyncResultForm
            // 
            this.AcceptButton = this.buttonGoTo;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.itemsGridControl);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "LastBugTrackerSyncResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notes imported from the bug tracker";
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl itemsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView itemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn bugIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn reporterGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn textGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl countLabel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonGoTo;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
