namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    partial class TestPlanTreeContextMenuStrip
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ToolStripMenuItem startNewTestRunToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem editTestPlanToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem addTestUnitsAndTestCasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAsNewToolStripMenuItem;
        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlanTreeContextMenuStrip));
            this.startNewTestRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editTestPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.addTestUnitsAndTestCasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // startNewTestRunToolStripMenuItem
            // 
            this.startNewTestRunToolStripMenuItem.AccessibleDescription = null;
            this.startNewTestRunToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.startNewTestRunToolStripMenuItem, "startNewTestRunToolStripMenuItem");
            this.startNewTestRunToolStripMenuItem.BackgroundImage = null;
            this.startNewTestRunToolStripMenuItem.Name = "startNewTestRunToolStripMenuItem";
            this.startNewTestRunToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.startNewTestRunToolStripMenuItem.Click += new System.EventHandler(this.startNewTestRunToolStripMenuItem_Click);
            // 
            // refreshAllToolStripMenuItem
            // 
            this.refreshAllToolStripMenuItem.AccessibleDescription = null;
            this.refreshAllToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            this.refreshAllToolStripMenuItem.BackgroundImage = null;
            this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            this.refreshAllToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // editTestPlanToolStripMenuItem
            // 
            this.editTestPlanToolStripMenuItem.AccessibleDescription = null;
            this.editTestPlanToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.editTestPlanToolStripMenuItem, "editTestPlanToolStripMenuItem");
            this.editTestPlanToolStripMenuItem.BackgroundImage = null;
            this.editTestPlanToolStripMenuItem.Name = "editTestPlanToolStripMenuItem";
            this.editTestPlanToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.editTestPlanToolStripMenuItem.Click += new System.EventHandler(this.editTestPlanToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.AccessibleDescription = null;
            this.deleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.BackgroundImage = null;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.AccessibleDescription = null;
            this.copyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.BackgroundImage = null;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.AccessibleDescription = null;
            this.moveUpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.BackgroundImage = null;
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.AccessibleDescription = null;
            this.moveDownToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.BackgroundImage = null;
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.AccessibleDescription = null;
            this.cutToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.BackgroundImage = null;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // reportingToolStripMenuItem
            // 
            this.reportingToolStripMenuItem.AccessibleDescription = null;
            this.reportingToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.reportingToolStripMenuItem, "reportingToolStripMenuItem");
            this.reportingToolStripMenuItem.BackgroundImage = null;
            this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
            this.reportingToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // addTestUnitsAndTestCasesToolStripMenuItem
            // 
            this.addTestUnitsAndTestCasesToolStripMenuItem.AccessibleDescription = null;
            this.addTestUnitsAndTestCasesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.addTestUnitsAndTestCasesToolStripMenuItem, "addTestUnitsAndTestCasesToolStripMenuItem");
            this.addTestUnitsAndTestCasesToolStripMenuItem.BackgroundImage = null;
            this.addTestUnitsAndTestCasesToolStripMenuItem.Name = "addTestSuitsAndTestCasesToolStripMenuItem";
            this.addTestUnitsAndTestCasesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.addTestUnitsAndTestCasesToolStripMenuItem.Click += new System.EventHandler(this.addTestUnitsAndTestCasesToolStripMenuItem_Click);
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.AccessibleDescription = null;
            this.moreToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.moreToolStripMenuItem, "moreToolStripMenuItem");
            this.moreToolStripMenuItem.BackgroundImage = null;
            this.moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAsNewToolStripMenuItem,
            this.archiveToolStripMenuItem});
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            this.moreToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // copyAsNewToolStripMenuItem
            // 
            this.copyAsNewToolStripMenuItem.AccessibleDescription = null;
            this.copyAsNewToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyAsNewToolStripMenuItem, "copyAsNewToolStripMenuItem");
            this.copyAsNewToolStripMenuItem.BackgroundImage = null;
            this.copyAsNewToolStripMenuItem.Name = "copyAsNewToolStripMenuItem";
            this.copyAsNewToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyAsNewToolStripMenuItem.Click += new System.EventHandler(this.copyAsNewToolStripMenuItem_Click);
            // 
            // archiveToolStripMenuItem
            // 
            this.archiveToolStripMenuItem.AccessibleDescription = null;
            this.archiveToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.archiveToolStripMenuItem, "archiveToolStripMenuItem");
            this.archiveToolStripMenuItem.BackgroundImage = null;
            this.archiveToolStripMenuItem.Name = "archiveToolStripMenuItem";
            this.archiveToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.archiveToolStripMenuItem.Click += new System.EventHandler(this.archiveToolStripMenuItem_Click);
            // 
            // TestPlanTreeContextMenuStrip
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTestPlanToolStripMenuItem,
            this.toolStripSeparator2,
            this.addTestUnitsAndTestCasesToolStripMenuItem,
            this.startNewTestRunToolStripMenuItem,
            this.toolStripSeparator5,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator3,
            this.reportingToolStripMenuItem,
            this.toolStripSeparator4,
            this.refreshAllToolStripMenuItem,
            this.moreToolStripMenuItem});

            this.ResumeLayout(false);
        }

        #endregion
    }
}
