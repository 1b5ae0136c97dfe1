namespace SybeNix.Main.Requirements.WordImporting
{
    partial class WordStructureTreeControl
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
        /// Erforderliche Methode für die Designerunterstützung -
        /// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordStructureTreeControl));
            this.treeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buttonCollapseAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectNone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonExpandAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeView.Appearance.HideSelectionRow.BackColor")));
            this.treeView.Appearance.HideSelectionRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeView.Appearance.HideSelectionRow.BackColor2")));
            this.treeView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeView.Appearance.SelectedRow.BackColor")));
            this.treeView.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeView.Appearance.SelectedRow.BackColor2")));
            this.treeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeView.Name = "treeView";
            this.treeView.OptionsBehavior.Editable = false;
            this.treeView.OptionsBehavior.ResizeNodes = false;
            this.treeView.OptionsMenu.EnableColumnMenu = false;
            this.treeView.OptionsMenu.EnableFooterMenu = false;
            this.treeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeView.OptionsView.ShowCheckBoxes = true;
            this.treeView.OptionsView.ShowColumns = false;
            this.treeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeView.OptionsView.ShowHorzLines = false;
            this.treeView.OptionsView.ShowIndicator = false;
            this.treeView.OptionsView.ShowVertLines = false;
            this.treeView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeView_AfterCheckNode);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // buttonCollapseAll
            // 
            resources.ApplyResources(this.buttonCollapseAll, "buttonCollapseAll");
            this.buttonCollapseAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCollapseAll.Appearance.Font")));
            this.buttonCollapseAll.Appearance.Options.UseFont = true;
            this.buttonCollapseAll.Name = "buttonCollapseAll";
            this.buttonCollapseAll.WantDrawFocusRectangle = true;
            this.buttonCollapseAll.Click += new System.EventHandler(this.buttonCollapseAll_Click);
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
            this.buttonSelectNone.Appearance.Options.UseFont = true;
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.WantDrawFocusRectangle = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.WantDrawFocusRectangle = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonExpandAll
            // 
            resources.ApplyResources(this.buttonExpandAll, "buttonExpandAll");
            this.buttonExpandAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExpandAll.Appearance.Font")));
            this.buttonExpandAll.Appearance.Options.UseFont = true;
            this.buttonExpandAll.Name = "buttonExpandAll";
            this.buttonExpandAll.WantDrawFocusRectangle = true;
            this.buttonExpandAll.Click += new System.EventHandler(this.buttonExpandAll_Click);
            // 
            // WordStructureTreeControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WordStructureTreeControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.buttonCollapseAll);
            this.Controls.Add(this.buttonSelectNone);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonExpandAll);
            this.Name = "WordStructureTreeControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl treeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCollapseAll;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectNone;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectAll;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonExpandAll;
    }
}
