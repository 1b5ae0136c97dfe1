/*
 * Context menu for a test-plan node in the left tree. The designer part builds the items and wires
 * their Click handlers. UpdateUI enables each item from a TestPlanUserActionsController built for
 * the current project and user, plus the base class move flags. The handlers act on Owner.Item and
 * Owner.ConnectedNode: they edit under a lock, put the plan on the clipboard, move it, archive it
 * or copy it as new, and then reselect or rebuild the affected tree nodes through Host.Current.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.Reporting;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.TestPlan;
using SybeNix.Main.UI.Helper.ExtendedControl;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Main.UI.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    /// <summary>
    /// Kontextmenük a TreeItemHolder-ekhez
    /// </summary>
    public partial class TestPlanTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
    {
        #region crt
        /// <summary>
        /// Konstruktor (a control létrehozása)
        /// </summary>
        public TestPlanTreeContextMenuStrip(TreeItemHolderBase owner)
            : base(owner)
        {
            // The base constructor stores the owner before the designer code runs, so Owner can be
            // read from any handler the designer wires up.
            InitializeComponent();
        }
        #endregion

        #region Owner
        /// <summary>
        /// A tartományosztály
        /// Mindig meg van adva.
        /// </summary>
        internal new TestPlanTreeItemHolder Owner
        {
            // The cast assumes the holder given to the constructor is a TestPlanTreeItemHolder;
            // any other holder type throws when this property is read.
            get { return (TestPlanTreeItemHolder)base.Owner; }
        }
        #endregion

        #region ExtendedReportingMenuItem
        protected override ToolStripMenuItem ExtendedReportingMenuItem
        {
            // Hands the base class the reporting item, which has no Click handler of its own in
            // the designer code.
            get { return reportingToolStripMenuItem; }
        }
        #endregion

        #region ReportInfo
        /// <summary>
        /// Visszaadja (és szükség esetén létrehozza) az objektumhoz rendelt
        /// ReportingTreeItemContextMenuStripsInformation-t.
        /// </summary>
        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                // The lambda is only a factory; CheckGetReportInfo decides whether to create a new
                // information object or return the existing one.
                return CheckGetReportInfo(() =>
                    new ReportingTestPlanTreeItemContextMenuStripsInformation(this));
            }
        }
        #endregion

        #region UpdateUI
        /// <summary>
        /// Frissíti a komponensek láthatóságát, használhatóságát, 
        /// </summary>
        internal override void UpdateUI()
        {
            // The base runs first, so the enabled states set below override whatever it sets on
            // the same items.
            base.UpdateUI();

            // A new controller is built on every call, so the enabled states reflect the project
            // and user current at the moment the menu updates.
            var controller = new TestPlanUserActionsController(Host.Current.CurrentProject, Host.Current.CurrentProject.Settings.CurrentUser);

            startNewTestRunToolStripMenuItem.Enabled =
                controller.CanStartNewTestRunOnTestPlan(Owner.Item);
            addTestUnitsAndTestCasesToolStripMenuItem.Enabled =
                controller.CanAddTestUnitsAndTestCasesToTestPlan(Owner.Item);

            deleteToolStripMenuItem.Enabled =
                controller.CanDeleteTestPlan(Owner.Item);
            copyToolStripMenuItem.Enabled =
                controller.CanCopyTestPlan(Owner.Item);
            cutToolStripMenuItem.Enabled =
                controller.CanCutTestPlan(Owner.Item);
            editTestPlanToolStripMenuItem.Enabled =
                controller.CanEditTestPlan(Owner.Item);
            archiveToolStripMenuItem.Enabled =
                controller.CanArchiveTestPlan(Owner.Item);
            copyAsNewToolStripMenuItem.Enabled =
                controller.CanCopyAsNewTestPlan(Owner.Item);
            
            // Moving depends on the node's position, so these flags come from the base class
            // rather than from the controller.
            moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
        }
        #endregion

        #region event handlers

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteItem();
        }

        private void editTestPlanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = Owner.ConnectedNode;
            ExtendedTreeListControl tree = Owner.TreeView;

            // The holder is read from the node's Tag, which is expected to be the same test-plan
            // holder as Owner.
            TestPlanTreeItemHolder tih = (TestPlanTreeItemHolder)(node.Tag);
            
            // The lock is held for the whole dialog and released only after Store or Reload. The
            // using blocks dispose the form first and the lock last.
            using (LockGuard guard = Host.Current.CurrentProject.LockManager.Lock(tih.Item))
            using (TestPlanEditForm form = new TestPlanEditForm())
            {
                form.TestPlan = tih.Item;
                // The old name is kept so that node refresh and re-sorting happen only on a
                // rename; other edits leave the node text and order unchanged.
                var old_name = tih.Item.Name;
                // The form works on the live item. Store runs on OK, and Reload in the else branch
                // discards any changes the form left on it.
                if (DialogResult.OK == form.ShowDialog(Host.Current.MainForm))
                {
                    tih.Item.Store();

                    if (tih.Item.Name != old_name)
                    {
                        tih.UpdateToNode(AsynchronousMode.AllAggregated);
                        // The new name can change the plan's place among its siblings, so the
                        // parent re-sorts them.
                        tih.Parent.SortChildren();
                    }
                    tree.SelectOneNodeIntelligent(node);
                    Host.Current.MainForm.MainTree.NotifySelectionChanged();
                }
                else
                    tih.Item.Reload();
            }
        }

        private void startNewTestRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.DoStartNewTestRun(Owner);
        }

        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.MainForm.MainTree.RefreshAll();
        }
        
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second argument is true here and false in the cut handler; it is the only
            // difference between the two actions.
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, true);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
            // Node numbering is updated after the move so the displayed numbers follow the new
            // order.
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.AllAggregated);            
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.AllAggregated);            
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, false);
        }

        private void addTestUnitsAndTestCasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddTestCasesToTestPlan(Owner);
        }

        private void archiveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // An already archived plan is rejected with a warning before the wizard opens.
            if (new TestPlanController(Owner.Item.Project).IsInArchive(Owner.Item))
            {
                MessageBox.Show(
                    this.ContextMenuStrip
                    , Properties.Resources.SR_CannotArchiveAgain
                    , "SybeNix"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                    );
                return;
            }

            using (ArchiveTestContainerOrTestPlanWizardForm form = new ArchiveTestContainerOrTestPlanWizardForm())
            {
                form.Initialize(Owner.Item);
                var result = form.ShowDialog(Host.Current.MainForm);
                if (result == DialogResult.OK)
                {
                    using (WaitCursor cursor = new WaitCursor(this))
                    {
                        // The parent is selected before the old node is removed, so the selection
                        // never points at a removed node.
                        var old_node = Owner.ConnectedNode;
                        var parent_node = old_node.ParentNode;
                        parent_node.TreeList.Selection.Clear();
                        parent_node.Selected = true;

                        old_node.RemoveNode(parent_node.TreeList);
                        // The archive returned by the wizard is located and selected in the tree;
                        // the first returned node is taken as its node.
                        var nodes = ((CoreMainTreeControlNew)parent_node.TreeList).SelectOneObjectIntelligent(form.Archive, null);
                        var node = nodes[0];

                        // The archive node is collapsed, emptied and given a dummy child, so the
                        // next expand rebuilds its children, including the newly archived plan.
                        node.Expanded = false;
                        node.Nodes.Clear();
                        ((CoreMainTreeControlNew)node.TreeList).CheckAddDummyNode(node);

                        var holder = (TreeItemHolderBase)node.Tag;
                        // Expanding triggers that rebuild, and the plan is then selected inside
                        // the archive holder's node only.
                        holder.ConnectedNode.Expanded = true;
                        ((CoreMainTreeControlNew)parent_node.TreeList).SelectOneObjectIntelligent(Owner.Item, new TreeListNodes(parent_node.TreeList) { holder.ConnectedNode });
                        // The enabled states are recomputed because the plan now lives in the
                        // archive.
                        UpdateUI();
                    }
                }
            }
        }

        private void copyAsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (CopyNewTestContainerOrTestPlanWizardForm form = new CopyNewTestContainerOrTestPlanWizardForm())
            {
                form.ElementToCopy = Owner.Item;
                var result = form.ShowDialog(Host.Current.MainForm);
                if (result == DialogResult.OK)
                {
                    using (WaitCursor cursor = new WaitCursor(this))
                    {
                        // The target parent of the copy is selected; if no node comes back, the
                        // first root node is used instead.
                        var nodes = ((CoreMainTreeControlNew)Owner.TreeView).SelectOneObjectIntelligent(form.ParentItem, null);
                        var node = (nodes != null) && (nodes.Count > 0)
                            ? nodes[0] : Owner.TreeView.Nodes[0];
                        var th = (TreeItemHolderBase)node.Tag;
                        // Repopulating with a placeholder and then collapsing and expanding forces
                        // the parent's children to reload, so the new copy appears.
                        th.PopulateChildNodesWithDynamicPlaceholder();
                        th.ConnectedNode.Expanded = false;
                        th.ConnectedNode.Expanded = true;

                        UpdateUI();
                    }
                }
            }
        }

        #endregion

    }
}
