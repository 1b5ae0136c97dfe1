namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    partial class TestTemplateTreeContextMenuStrip
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Components entfernen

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

        #endregion

        #region Vom Formular-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestTemplateTreeContextMenuStrip));
            this.addTestUnitsAndTestCasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.startNewTestRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // addTestUnitsAndTestCasesToolStripMenuItem
            // 
            resources.ApplyResources(this.addTestUnitsAndTestCasesToolStripMenuItem, "addTestUnitsAndTestCasesToolStripMenuItem");
            this.addTestUnitsAndTestCasesToolStripMenuItem.Name = "addTestSuitsAndTestCasesToolStripMenuItem";
            this.addTestUnitsAndTestCasesToolStripMenuItem.Click += new System.EventHandler(this.addTestUnitsAndTestCasesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // refreshAllToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
            // 
            // reportingToolStripMenuItem
            // 
            resources.ApplyResources(this.reportingToolStripMenuItem, "reportingToolStripMenuItem");
            this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // startNewTestRunToolStripMenuItem
            // 
            resources.ApplyResources(this.startNewTestRunToolStripMenuItem, "startNewTestRunToolStripMenuItem");
            this.startNewTestRunToolStripMenuItem.Name = "startNewTestRunToolStripMenuItem";
            this.startNewTestRunToolStripMenuItem.Click += new System.EventHandler(this.startNewTestRunToolStripMenuItem_Click);
            // 
            // TestTemplateTreeContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTestUnitsAndTestCasesToolStripMenuItem,
            this.startNewTestRunToolStripMenuItem,
            this.toolStripSeparator1,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportingToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ToolStripMenuItem addTestUnitsAndTestCasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem startNewTestRunToolStripMenuItem;
    }
}
