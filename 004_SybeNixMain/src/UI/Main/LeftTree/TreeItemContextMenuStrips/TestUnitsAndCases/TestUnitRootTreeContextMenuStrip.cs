/*
 * Context menu for the root of the test unit tree. UpdateUI enables its entries from a user
 * actions controller and the clipboard, and each entry either calls a shared helper or opens a
 * wizard dialog modally over the main form. When an import wizard returns OK, the owning holder
 * repopulates its children and its node is collapsed and re-expanded so the new items show, then
 * the menu state is recomputed. The import/export sub-entries are re-evaluated each time that
 * submenu opens. Owner narrows the base owner by a cast, so the strip must be built with a
 * TestUnitRootTreeItemHolder or that cast throws.
 */
namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    using System;
    using System.Windows.Forms;
    using SybeNix.Main.Code.AppHost;
    using SybeNix.Main.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Main.Code.Clipboard;
    using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
    using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestUnitsAndCases.TestUnitRoot;
    using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
    using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases;
    using SybeNix.Main.UI.Main.MainTreehandling;
    using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.BugTracker;
    using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel;
    using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Project;
    using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs;
    using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal;
    using SybeNix.PlugInConnector.Specific.Tfs;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

    /// <summary>
    /// Context menu strip for a test unit root (which allows for example adding new test units).
    /// </summary>
    public partial class TestUnitRootTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
    {
        /// <summary>
        /// Constructor of context menu strip for a test unit root.
        /// </summary>
        /// <param name="owner">the owner of the context menu strip.</param>
        public TestUnitRootTreeContextMenuStrip(TreeItemHolderBase owner)
            : base(owner)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The owning tree item holder.
        /// </summary>
        internal new TestUnitRootTreeItemHolder Owner
        {
            get
            {
                return (TestUnitRootTreeItemHolder)base.Owner;
            }
        }

        #region Overrides

        /// <summary>
        /// Gets the extended reporting menu item.
        /// </summary>
        protected override ToolStripMenuItem ExtendedReportingMenuItem
        {
            get { return reportingToolStripMenuItem; }
        }

        /// <summary>
        /// Gets the report info.
        /// </summary>
        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                // Passes a factory rather than an instance, so creating the reporting info for
                // this strip is left to CheckGetReportInfo.
                return CheckGetReportInfo(
                    () => { return new ReportingTestUnitRootTreeItemContextMenuStripsInformation(this); });
            }
        }

        /// <summary>
        /// Updates the context menu.
        /// </summary>
        internal override void UpdateUI()
        {
            // The base update runs first, and the enabled states set below are this class's own.
            base.UpdateUI();

            // Rights are checked against the current project and its current user at the moment
            // the menu is updated.
            var uc = new TestUnitRootUserActionsController(Host.Current.CurrentProject, Host.Current.CurrentProject.Settings.CurrentUser);

            // Paste needs both the right and a TestUnit on the SybeNix clipboard; a permitted user
            // with a different kind of item copied still sees Paste disabled.
            pasteToolStripMenuItem.Enabled = uc.CanPaste() && SybeNixClipboardBase.IsOnClipboard<TestUnit>();
            newTestUnitToolStripMenuItem.Enabled = uc.CanAddNewTestUnit();

            // Disabling the parent item also blocks every import and export entry beneath it.
            importExportToolStripMenuItem.Enabled = uc.CanImportExport();
        }

        #endregion

        #region Event handling

        private void newTestUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The helper receives the strip itself, and through it the owning tree item holder.
            EditHelper.AddNewTestUnit(this);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClipboardHelper.PasteTestUnitToTestUnitOrRoot(this);
        }

        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refreshes the whole main tree, not only this root node.
            Host.Current.MainForm.MainTree.RefreshAll();
        }

        #endregion

        private void importTestCasesFromOtherProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ImportTestCasesFromOtherProjectWizardForm())
            {
                // Null is passed because the import starts from the root, not from a test unit.
                frm.Initialize(null);
                // The tree is only refreshed on OK, so a cancelled wizard leaves it as it was.
                if (frm.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    // Resets the children to a dynamic placeholder so the refresh on the next line
                    // reloads them, including the imported items.
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    // Collapsing and re-expanding makes the node show its reloaded children, even
                    // if it was already expanded.
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    // Recomputes the enabled states, since the import can change what the user may
                    // do, such as pasting or adding.
                    UpdateUI();
                }
            }
        }

        private void importTestCasesFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ImportTestCasesFromExcelWizardForm())
            {
                frm.Initialize(null);
                if (frm.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    UpdateUI();
                }
            }
        }

        private void exportTestCasesToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ExportTestCasesWizardForm())
            {
                // The cast to TestUnit selects the TestUnit overload of Initialize for the null
                // argument.
                frm.Initialize((TestUnit)null);
                if (frm.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    // Export leaves the tree unchanged, so only the menu state is refreshed.
                    UpdateUI();
                }
            }
        }

        private void importWorkItemsFromTfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ImportWorkItemsFromTfsWizardForm())
            {
                frm.Initialize(null);
                if (frm.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Runs each time the submenu opens, so plug-in and module availability is read fresh
        /// rather than fixed when the strip is created.
        /// </summary>
        private void importExportToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            var tfsConnect = Host.Current.PlugInManager.GetTfsConnect();
            // Both TFS entries share one condition; the null check covers the case where no TFS
            // plug-in is loaded.
            importWorkItemsFromTfsToolStripMenuItem.Enabled = syncWorkItemsWithTfsToolStripMenuItem.Enabled = tfsConnect != null && tfsConnect.IsEnabled;
            importTestCasesFromBugTrackerToolStripMenuItem.Enabled = Host.Current.BugTrackerModule.IsEnabled;
            importTestCasesFromBugTrackerToolStripMenuItem.Visible = false;
        }

        private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Syncing is left to the shared helper, which receives this strip.
            EditHelper.DoSyncWorkItemsWithTfs(this);
        }

        private void importTestCasesFromBugTrackerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ImportIssuesFromBugTrackerWizardForm())
            {
                frm.Initialize(null);
                // Handled like the other imports: on OK the children are reloaded, the node is
                // re-expanded and the menu state is recomputed.
                if (frm.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    UpdateUI();
                }
            }
        }
    }
}
