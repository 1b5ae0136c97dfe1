namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    partial class TestCaseTreeContextMenuStrip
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseTreeContextMenuStrip));
    		this.editTestCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.importExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportTestCasesToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.syncWorkItemsWithTfsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.SuspendLayout();

    		resources.ApplyResources(this.editTestCaseToolStripMenuItem, "editTestCaseToolStripMenuItem");
			this.editTestCaseToolStripMenuItem.Name = "editTestCaseToolStripMenuItem";
			this.editTestCaseToolStripMenuItem.Click += new System.EventHandler(this.editTestCaseToolStripMenuItem_Click);

			resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);

			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);

			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);

			resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
			this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);

			resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
			this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);

			resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
			this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
			this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.reportingToolStripMenuItem, "reportingToolStripMenuItem");
			this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.importExportToolStripMenuItem, "importExportToolStripMenuItem");
			this.importExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportTestCasesToExcelToolStripMenuItem,
            this.toolStripSeparator6,
            this.syncWorkItemsWithTfsToolStripMenuItem});
			this.importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
			this.importExportToolStripMenuItem.DropDownOpening += new System.EventHandler(this.importExportToolStripMenuItem_DropDownOpening);
			resources.ApplyResources(this.exportTestCasesToExcelToolStripMenuItem, "exportTestCasesToExcelToolStripMenuItem");
			this.exportTestCasesToExcelToolStripMenuItem.Name = "exportTestCasesToExcelToolStripMenuItem";
			this.exportTestCasesToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportTestCasesToExcelToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.syncWorkItemsWithTfsToolStripMenuItem, "syncWorkItemsWithTfsToolStripMenuItem");
			this.syncWorkItemsWithTfsToolStripMenuItem.Name = "syncWorkItemsWithTfsToolStripMenuItem";
			this.syncWorkItemsWithTfsToolStripMenuItem.Click += new System.EventHandler(this.syncWorkItemsWithTfsToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";

			resources.ApplyResources(this, "$this");
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTestCaseToolStripMenuItem,
            this.toolStripSeparator5,
            this.importExportToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator3,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportingToolStripMenuItem,
            this.toolStripSeparator4,
            this.refreshAllToolStripMenuItem});
            this.ResumeLayout(false);
        }

        #region --- UI-Elemente ---

        internal System.Windows.Forms.ToolStripMenuItem editTestCaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem importExportToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem syncWorkItemsWithTfsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTestCasesToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        
        #endregion
    }
}
