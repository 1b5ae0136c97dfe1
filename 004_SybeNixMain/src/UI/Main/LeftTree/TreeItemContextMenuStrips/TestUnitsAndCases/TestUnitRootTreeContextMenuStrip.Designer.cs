namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    partial class TestUnitRootTreeContextMenuStrip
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUnitRootTreeContextMenuStrip));
            this.newTestUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.importExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importTestCasesFromExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTestCasesToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.importTestCasesFromBugTrackerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importTestCasesFromOtherProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importWorkItemsFromTfsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncWorkItemsWithTfsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // newTestUnitToolStripMenuItem
            // 
            resources.ApplyResources(this.newTestUnitToolStripMenuItem, "newTestUnitToolStripMenuItem");
            this.newTestUnitToolStripMenuItem.Name = "newTestUnitToolStripMenuItem";
            this.newTestUnitToolStripMenuItem.Click += new System.EventHandler(this.newTestUnitToolStripMenuItem_Click);
            // 
            // reportingToolStripMenuItem
            // 
            resources.ApplyResources(this.reportingToolStripMenuItem, "reportingToolStripMenuItem");
            this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // refreshAllToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // importExportToolStripMenuItem
            // 
            resources.ApplyResources(this.importExportToolStripMenuItem, "importExportToolStripMenuItem");
            this.importExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importTestCasesFromExcelToolStripMenuItem,
            this.exportTestCasesToExcelToolStripMenuItem,
            this.toolStripSeparator6,
            this.importTestCasesFromBugTrackerToolStripMenuItem,
            this.importTestCasesFromOtherProjectToolStripMenuItem,
            this.importWorkItemsFromTfsToolStripMenuItem,
            this.syncWorkItemsWithTfsToolStripMenuItem});
            this.importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
            this.importExportToolStripMenuItem.DropDownOpening += new System.EventHandler(this.importExportToolStripMenuItem_DropDownOpening);
            // 
            // importTestCasesFromExcelToolStripMenuItem
            // 
            resources.ApplyResources(this.importTestCasesFromExcelToolStripMenuItem, "importTestCasesFromExcelToolStripMenuItem");
            this.importTestCasesFromExcelToolStripMenuItem.Name = "importTestCasesFromExcelToolStripMenuItem";
            this.importTestCasesFromExcelToolStripMenuItem.Click += new System.EventHandler(this.importTestCasesFromExcelToolStripMenuItem_Click);
            // 
            // exportTestCasesToExcelToolStripMenuItem
            // 
            resources.ApplyResources(this.exportTestCasesToExcelToolStripMenuItem, "exportTestCasesToExcelToolStripMenuItem");
            this.exportTestCasesToExcelToolStripMenuItem.Name = "exportTestCasesToExcelToolStripMenuItem";
            this.exportTestCasesToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportTestCasesToExcelToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // importTestCasesFromBugTrackerToolStripMenuItem
            // 
            this.importTestCasesFromBugTrackerToolStripMenuItem.Name = "importTestCasesFromBugTrackerToolStripMenuItem";
            resources.ApplyResources(this.importTestCasesFromBugTrackerToolStripMenuItem, "importTestCasesFromBugTrackerToolStripMenuItem");
            this.importTestCasesFromBugTrackerToolStripMenuItem.Click += new System.EventHandler(this.importTestCasesFromBugTrackerToolStripMenuItem_Click);
            // 
            // importTestCasesFromOtherProjectToolStripMenuItem
            // 
            resources.ApplyResources(this.importTestCasesFromOtherProjectToolStripMenuItem, "importTestCasesFromOtherProjectToolStripMenuItem");
            this.importTestCasesFromOtherProjectToolStripMenuItem.Name = "importTestCasesFromOtherProjectToolStripMenuItem";
            this.importTestCasesFromOtherProjectToolStripMenuItem.Click += new System.EventHandler(this.importTestCasesFromOtherProjectToolStripMenuItem_Click);
            // 
            // importWorkItemsFromTfsToolStripMenuItem
            // 
            resources.ApplyResources(this.importWorkItemsFromTfsToolStripMenuItem, "importWorkItemsFromTfsToolStripMenuItem");
            this.importWorkItemsFromTfsToolStripMenuItem.Name = "importWorkItemsFromTfsToolStripMenuItem";
            this.importWorkItemsFromTfsToolStripMenuItem.Click += new System.EventHandler(this.importWorkItemsFromTfsToolStripMenuItem_Click);
            // 
            // syncWorkItemsWithTfsToolStripMenuItem
            // 
            this.syncWorkItemsWithTfsToolStripMenuItem.Name = "syncWorkItemsWithTfsToolStripMenuItem";
            resources.ApplyResources(this.syncWorkItemsWithTfsToolStripMenuItem, "syncWorkItemsWithTfsToolStripMenuItem");
            this.syncWorkItemsWithTfsToolStripMenuItem.Click += new System.EventHandler(this.syncWorkItemsWithTfsToolStripMenuItem_Click);
            // 
            // TestUnitRootTreeContextMenuStrip
            // 
            resources.ApplyResources(this, "$this");
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTestUnitToolStripMenuItem,
            this.importExportToolStripMenuItem,
            this.toolStripSeparator2,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.reportingToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem});
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem newTestUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem importExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTestCasesFromOtherProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exportTestCasesToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTestCasesFromExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importWorkItemsFromTfsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncWorkItemsWithTfsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTestCasesFromBugTrackerToolStripMenuItem;
    }
}
