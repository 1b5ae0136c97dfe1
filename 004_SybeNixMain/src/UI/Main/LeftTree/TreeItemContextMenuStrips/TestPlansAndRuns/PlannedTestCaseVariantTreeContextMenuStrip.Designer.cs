using System;
using System.Drawing;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    partial class PlannedTestCaseVariantTreeContextMenuStrip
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseVariantTreeContextMenuStrip));
            this.editPlannedTestCaseToolStripMenuItem = new ToolStripMenuItem();
            this.startNewTestRunToolStripMenuItem = new ToolStripMenuItem();
			this.continueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.SuspendLayout();

            //
            // editPlannedTestCaseToolStripMenuItem
            //
            editPlannedTestCaseToolStripMenuItem.AccessibleDescription = null;
            editPlannedTestCaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(editPlannedTestCaseToolStripMenuItem, "editPlannedTestCaseToolStripMenuItem");
            editPlannedTestCaseToolStripMenuItem.BackgroundImage = null;
            editPlannedTestCaseToolStripMenuItem.Name = "editPlannedTestCaseToolStripMenuItem";
            editPlannedTestCaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            editPlannedTestCaseToolStripMenuItem.Click += new EventHandler(editPlannedTestCaseToolStripMenuItem_Click);
            
            //
            // startNewTestRunToolStripMenuItem
            //
            startNewTestRunToolStripMenuItem.AccessibleDescription = null;
            startNewTestRunToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(startNewTestRunToolStripMenuItem, "startNewTestRunToolStripMenuItem");
            startNewTestRunToolStripMenuItem.BackgroundImage = null;
            startNewTestRunToolStripMenuItem.Name = "startNewTestRunToolStripMenuItem";
            startNewTestRunToolStripMenuItem.ShortcutKeyDisplayString = null;
            startNewTestRunToolStripMenuItem.Click += new EventHandler(startNewTestRunToolStripMenuItem_Click);

            //
            // continueToolStripMenuItem
            // 
            this.continueToolStripMenuItem.AccessibleDescription = null;
            this.continueToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.continueToolStripMenuItem, "continueToolStripMenuItem");
            this.continueToolStripMenuItem.BackgroundImage = null;
            this.continueToolStripMenuItem.Name = "continueToolStripMenuItem";
            this.continueToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.continueToolStripMenuItem.Click += new System.EventHandler(this.continueToolStripMenuItem_Click);

			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";

			this.refreshAllToolStripMenuItem.AccessibleDescription = null;
			this.refreshAllToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
			this.refreshAllToolStripMenuItem.BackgroundImage = null;
			this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
			this.refreshAllToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
			// 
			// reportsToolStripMenuItem
			// 
			this.reportsToolStripMenuItem.AccessibleDescription = null;
			this.reportsToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.reportsToolStripMenuItem, "reportsToolStripMenuItem");
			this.reportsToolStripMenuItem.BackgroundImage = null;
			this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
			this.reportsToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleDescription = null;
			this.toolStripSeparator2.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editPlannedTestCaseToolStripMenuItem,
            this.startNewTestRunToolStripMenuItem,
            this.continueToolStripMenuItem,
			this.toolStripSeparator2,
			this.reportsToolStripMenuItem,
			this.toolStripSeparator1,
            this.refreshAllToolStripMenuItem});

            this.ResumeLayout(false);
        }

        internal ToolStripMenuItem editPlannedTestCaseToolStripMenuItem;
        internal ToolStripMenuItem startNewTestRunToolStripMenuItem;
        internal ToolStripMenuItem continueToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem refreshAllToolStripMenuItem;
		private ToolStripMenuItem reportsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
    }
}
