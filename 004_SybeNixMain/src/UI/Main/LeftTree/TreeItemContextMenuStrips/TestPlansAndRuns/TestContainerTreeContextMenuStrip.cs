/*
 * Context menu for a test container node in the left tree. UpdateUI rebuilds a
 * TestContainerUserActionsController for the current project and user, and uses it together with
 * the clipboard contents to enable or disable each entry. Click handlers pass the work to
 * EditHelper, ClipboardHelper, the clipboard or the tree view, all acting on the container held by
 * Owner. The archive, copy-as-new and copy-package entries open wizard dialogs. After OK, they
 * find the affected object in the tree again, repopulate its node by collapsing and expanding it,
 * and call UpdateUI.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.WinForms;
using ZetaAsync;
using System.Windows.Forms;
using SybeNix.Main.UI.Main.LeftTree;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Runtime.Code.BusinessObjects.TimeRecording;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Main.UI.Helper.ExtendedMenus;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Filters;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.TestPlansAndRuns.TestCases;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Runtime.Code.BusinessProcesses.Exceptions.ImportExport;
using SybeNix.Main.UI.TestPlansAndRuns.TestPlans;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.TestContainer;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using AppHost = SybeNix.Main.Code.AppHost;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    /// <summary>
    /// Context menu for one TestContainerTreeItemHolder. The base class supplies the owner,
    /// reporting support and the move-up/move-down state.
    /// </summary>
    public class TestContainerTreeContextMenuStrip
        :
        TreeItemHolderBaseContextMenuStrip
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates copyPackageToolStripMenuItem,
        /// which the check below reads.
        /// </summary>
        public TestContainerTreeContextMenuStrip(TreeItemHolders.TreeItemHolderBase owner)
            : base(owner)
        {
            InitializeComponent();

            // Runs outside the Windows Forms designer, and also when the host reports design mode
            // itself.
            if (this.DesignMode == false || AppHost.Host.IsDesignMode)
            {
                // Only Visible is changed here. UpdateUI touches nothing but Enabled, so the
                // package copy entry stays hidden for the whole life of this menu.
                if (ExtendedUserControlBase.ShowPackages == false)
                {
                    // Menu-Eintrag zum Kopieren eines Paketes ist deaktiviert
                    copyPackageToolStripMenuItem.Visible = false;
                }
            }
        }
        #region Dispose

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base strip
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestContainerTreeContextMenuStrip));
            this.editTestContainerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.newTestPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTestContainerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // editTestContainerToolStripMenuItem
            // 
            resources.ApplyResources(this.editTestContainerToolStripMenuItem, "editTestContainerToolStripMenuItem");
            this.editTestContainerToolStripMenuItem.Name = "editTestContainerToolStripMenuItem";
            this.editTestContainerToolStripMenuItem.Click += new System.EventHandler(this.editTestContainerToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // reportingToolStripMenuItem
            // 
            resources.ApplyResources(this.reportingToolStripMenuItem, "reportingToolStripMenuItem");
            this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
            // 
            // moveUpToolStripMenuItem
            // 
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // newTestPlanToolStripMenuItem
            // 
            resources.ApplyResources(this.newTestPlanToolStripMenuItem, "newTestPlanToolStripMenuItem");
            this.newTestPlanToolStripMenuItem.Name = "newTestPlanToolStripMenuItem";
            this.newTestPlanToolStripMenuItem.Click += new System.EventHandler(this.newTestPlanToolStripMenuItem_Click);
            // 
            // newTestContainerToolStripMenuItem
            // 
            resources.ApplyResources(this.newTestContainerToolStripMenuItem, "newTestContainerToolStripMenuItem");
            this.newTestContainerToolStripMenuItem.Name = "newTestContainerToolStripMenuItem";
            this.newTestContainerToolStripMenuItem.Click += new System.EventHandler(this.newTestContainerToolStripMenuItem_Click);
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAsNewToolStripMenuItem,
            this.archiveToolStripMenuItem,
            this.copyPackageToolStripMenuItem});
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            resources.ApplyResources(this.moreToolStripMenuItem, "moreToolStripMenuItem");
            // 
            // copyAsNewToolStripMenuItem
            // 
            resources.ApplyResources(this.copyAsNewToolStripMenuItem, "copyAsNewToolStripMenuItem");
            this.copyAsNewToolStripMenuItem.Name = "copyAsNewToolStripMenuItem";
            this.copyAsNewToolStripMenuItem.Click += new System.EventHandler(this.copyAsNewToolStripMenuItem_Click);
            // 
            // archiveToolStripMenuItem
            // 
            resources.ApplyResources(this.archiveToolStripMenuItem, "archiveToolStripMenuItem");
            this.archiveToolStripMenuItem.Name = "archiveToolStripMenuItem";
            this.archiveToolStripMenuItem.Click += new System.EventHandler(this.archiveToolStripMenuItem_Click);
            // 
            // copyPackageToolStripMenuItem
            // 
            resources.ApplyResources(this.copyPackageToolStripMenuItem, "copyPackageToolStripMenuItem");
            this.copyPackageToolStripMenuItem.Name = "copyPackageToolStripMenuItem";
            this.copyPackageToolStripMenuItem.Click += new System.EventHandler(this.copyPackageToolStripMenuItem_Click);
            // 
            // TestContainerTreeContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTestContainerToolStripMenuItem,
            this.toolStripSeparator4,
            this.newTestContainerToolStripMenuItem,
            this.newTestPlanToolStripMenuItem,
            this.toolStripSeparator5,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportingToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem,
            this.moreToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer container checked in Dispose; it is null unless something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so code outside this class can reach the delete entry; its Enabled state is still
        /// overwritten on every UpdateUI.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editTestContainerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Has no Click handler of its own; it is handed to the base class through
        /// ExtendedReportingMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem newTestPlanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTestContainerToolStripMenuItem;
        /// <summary>
        /// Parent of the submenu that holds copy-as-new, archive and copy-package, in that order.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAsNewToolStripMenuItem;
        /// <summary>
        /// The only entry that the constructor may hide.
        /// </summary>
        private ToolStripMenuItem copyPackageToolStripMenuItem;

        #endregion

        /// <summary>
        /// Hides the base Owner with a typed view. The direct cast throws InvalidCastException if
        /// the holder passed to the constructor is some other TreeItemHolderBase type, and it
        /// yields null if the base owner is null.
        /// </summary>
        internal new TestContainerTreeItemHolder Owner
        {
            get
            {
                return
                    (TestContainerTreeItemHolder)
                    base.Owner;
            }
        }

        /// <summary>
        /// Gives the base class the designer-created reporting entry to work with.
        /// </summary>
        protected override ToolStripMenuItem ExtendedReportingMenuItem
        {
            get
            {
                return
                    this.reportingToolStripMenuItem;
            }
        }
        /// <summary>
        /// The lambda is handed to CheckGetReportInfo, so the reporting information object for this
        /// menu is built only when that method calls it.
        /// </summary>
        protected override
            ReportingTreeItemContextMenuStripsInformationBase
            ReportInfo
        {
            get
            {
                return
                    this.CheckGetReportInfo(() =>
                        new ReportingTestContainerTreeItemContextMenuStripsInformation(this)
                        );
            }
        }

        /// <summary>
        /// Refreshes the base state first, then recomputes every permission-dependent entry. The
        /// controller is built anew on each call, so the result reflects the project and user that
        /// are current at that moment.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();

            TestContainerUserActionsController controller =
                new TestContainerUserActionsController(
                    AppHost.Host.Current.CurrentProject,
                    AppHost.Host.Current.CurrentProject.Settings.CurrentUser);

            // Each Can* check is asked about the same business object, Owner.Item.
            this.deleteToolStripMenuItem.Enabled =
                controller.CanDeleteTestContainer(this.Owner.Item);

            this.copyToolStripMenuItem.Enabled =
                controller.CanCopyTestContainer(this.Owner.Item);

            this.cutToolStripMenuItem.Enabled =
                controller.CanCutTestContainer(this.Owner.Item);

            this.editTestContainerToolStripMenuItem.Enabled =
                controller.CanEditTestContainer(this.Owner.Item);

            this.newTestContainerToolStripMenuItem.Enabled =
                controller.CanAddNewTestContainerToTestContainer(this.Owner.Item);

            this.newTestPlanToolStripMenuItem.Enabled =
                controller.CanAddNewTestPlanToTestContainer(this.Owner.Item);

            this.archiveToolStripMenuItem.Enabled =
                controller.CanArchiveTestContainer(this.Owner.Item);

            this.copyAsNewToolStripMenuItem.Enabled =
                controller.CanCopyAsNewTestContainer(this.Owner.Item);

            this.copyPackageToolStripMenuItem.Enabled =
                controller.CanCopyPackage(this.Owner.Item);

            // Move state comes from the base class's view of the node position, not from the
            // controller.
            this.moveUpToolStripMenuItem.Enabled =
                this.IsMoveUpEnabled;

            this.moveDownToolStripMenuItem.Enabled =
                this.IsMoveDownEnabled;

            // Paste needs both a matching clipboard type and controller approval. Because of the
            // short-circuit &&, CanPasteToTestContainer is never called when the clipboard holds
            // neither a TestContainer nor a TestPlan. For example, a TestCase on the clipboard
            // gives false without consulting the controller.
            this.pasteToolStripMenuItem.Enabled =
                (
                    SybeNixClipboardBase.IsOnClipboard<TestContainer>()
                    ||
                    SybeNixClipboardBase.IsOnClipboard<TestPlan>()
                )
                &&
                controller.CanPasteToTestContainer(this.Owner.Item);
        }

        private void editTestContainerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.EditTestContainer(this);
        }


        /// <summary>
        /// Reloads the whole main tree, not just this container's node.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppHost.Host.Current.MainForm.MainTree.RefreshAll();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteItem();
        }


        /// <summary>
        /// Moves the node first and renumbers afterwards, so the numbering reflects the new sibling
        /// order.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Owner.TreeView.DoMoveElement(this.Owner.ConnectedNode, Helper.ExtendedControl.MoveDirection.Down);

            // Update Node-Numbering
            this.Owner.IntelligentUpdateNodeNumbering(
                AsynchronousMode.OnlyOne);
        }

        /// <summary>
        /// Same sequence as moving down: move, then renumber with AsynchronousMode.OnlyOne.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Owner.TreeView.DoMoveElement(this.Owner.ConnectedNode, Helper.ExtendedControl.MoveDirection.Up);

            // Update Node-Numbering
            this.Owner.IntelligentUpdateNodeNumbering(
                AsynchronousMode.OnlyOne);
        }


        private void newTestContainerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewTestContainer(this);
        }

        private void newTestPlanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewTestPlan(this);
        }

        /// <summary>
        /// The second argument separates copy (true) from cut (false); both put the same container
        /// object on the clipboard.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(this.Owner.Item, true);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(this.Owner.Item, false);
        }

        /// <summary>
        /// The WaitCursor is disposed when the using block ends, whether the paste succeeds or
        /// throws.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (WaitCursor wc = new WaitCursor(this))
            {
                // TestPlan is checked first, so it wins if both types report present. The else
                // branch assumes a TestContainer, which UpdateUI's enable rule supports.
                if (SybeNixClipboardBase.IsOnClipboard<TestPlan>())
                {
                    // A pasted test plan is given this container as its explicit target; a pasted
                    // container receives only the holder.
                    TreeListNode newNode =
                        ClipboardHelper.PasteTestPlan(this.Owner, this.Owner.Item);
                    this.Owner.TreeView.SelectOneNodeIntelligent(newNode);
                }
                else
                {
                    TreeListNode newNode =
                        ClipboardHelper.PasteTestContainer(this.Owner);
                    this.Owner.TreeView.SelectOneNodeIntelligent(newNode);
                }
            }
        }

        /// <summary>
        /// Archives this container through a wizard, then moves the tree view from the old location
        /// to the item inside the archive node.
        /// </summary>
        private void archiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestContainerController tcController =
                new TestContainerController(this.Owner.Item.Project);

            // An item already in the archive is refused with a warning, and the method returns
            // before any wizard opens.
            if (tcController.IsInArchive(this.Owner.Item))
            {
                MessageBox.Show(
                    this.ContextMenuStrip,
                    Properties.Resources.SR_CannotArchiveAgain,
                    "SybeNix",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
                return;
            }

            using (
                ArchiveTestContainerOrTestPlanWizardForm wizForm =
                new ArchiveTestContainerOrTestPlanWizardForm())
            {
                wizForm.Initialize(this.Owner.Item);

                // Shown modally with the main form as owner; the tree changes below happen only on
                // OK.
                DialogResult dr = wizForm.ShowDialog(AppHost.Host.Current.MainForm);
                if (DialogResult.OK == dr)
                {
                    using (WaitCursor wc = new WaitCursor(this))
                    {
                        // The node and its parent are captured before removal, because the parent
                        // is needed after the node has left the tree.
                        TreeListNode myLocationNode = this.Owner.ConnectedNode;
                        TreeListNode myLocationParentNode = myLocationNode.ParentNode;


                        // use TreeListNodeExtensionMethods.RemoveNode() to ensure correct Remove (esp. Clearing Tag)
                        myLocationParentNode.SelectNode(myLocationParentNode.TreeList);
                        // The parent is selected before the node is removed, so the selection does
                        // not stay on a removed node.
                        myLocationNode.RemoveNode(myLocationParentNode.TreeList);

                        // Looks up the archive object chosen in the wizard. A null or empty result
                        // skips the tree update, but UpdateUI still runs.
                        TreeListNodes nodesArchive =
                            ((CoreMainTreeControlNew)myLocationParentNode.TreeList).SelectOneObjectIntelligent(
                                wizForm.Archive, null);

                        if (nodesArchive != null && nodesArchive.Count > 0)
                        {
                            TreeListNode nodeArchive = nodesArchive[0];
                            // Collapsing, clearing the children and adding a dummy node throws
                            // away stale children, so the next expansion reloads the archive
                            // contents.
                            nodeArchive.Expanded = false;
                            nodeArchive.Nodes.Clear();
                            ((CoreMainTreeControlNew)nodeArchive.TreeList).CheckAddDummyNode(nodeArchive);
                            SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase myTag =
                                nodeArchive.Tag as
                                    SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase;
                            // Expands through the holder found in the archive node's Tag, then
                            // searches for the archived item only within that archive node.
                            myTag.ConnectedNode.Expanded = true;
                            ((CoreMainTreeControlNew)myLocationParentNode.TreeList)
                                .SelectOneObjectIntelligent(
                                    this.Owner.Item,
                                    new TreeListNodes(myLocationParentNode.TreeList)
                                        {
                                            myTag.ConnectedNode
                                        }
                                    );
                        }

                        this.UpdateUI();
                    }
                }
            }
        }
        /// <summary>
        /// Copies this container through a wizard, then reveals the copy by reloading the node of
        /// the parent item chosen in the wizard.
        /// </summary>
        private void copyAsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (
                CopyNewTestContainerOrTestPlanWizardForm wizForm =
                new CopyNewTestContainerOrTestPlanWizardForm())
            {
                wizForm.ElementToCopy =
                    this.Owner.Item;

                // Walks up from PlannedTestCaseHolder to the nearest TestPlanRootTreeItemHolder.
                // The result is null if there is no such ancestor or no starting holder.
                UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase plannedTestCaseHolderTemp =
                    this.Owner.PlannedTestCaseHolder;

                while (plannedTestCaseHolderTemp != null &&
                    !(plannedTestCaseHolderTemp is TestPlanRootTreeItemHolder))
                {
                    plannedTestCaseHolderTemp = plannedTestCaseHolderTemp.Parent;
                }

                DialogResult dr =
                    wizForm.ShowDialog(AppHost.Host.Current.MainForm);
                if (DialogResult.OK == dr)
                {
                    using (WaitCursor wc = new WaitCursor(this))
                    {
                        // First tries to find the wizard's chosen parent in the tree.
                        TreeListNodes newNodes =
                            ((CoreMainTreeControlNew)this.Owner.TreeView).SelectOneObjectIntelligent(
                                wizForm.ParentItem, null);

                        // If the parent is not found, falls back to the test plan root node found
                        // above. If that root is also null, newNodes stays empty and only UpdateUI
                        // runs.
                        if (newNodes == null || newNodes.Count <= 0)
                        {
                            if (plannedTestCaseHolderTemp != null)
                            {
                                newNodes = new TreeListNodes(
                                    this.Owner.TreeView)
                                        {
                                            plannedTestCaseHolderTemp.ConnectedNode
                                        };
                            }
                        }

                        if (newNodes != null && newNodes.Count > 0)
                        {
                            SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase newTIH =
                                    newNodes[0].Tag as
                                        SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase;

                            // Repopulates the children with a placeholder, then toggles Expanded
                            // off and on so the tree loads the children again and shows the new
                            // copy.
                            newTIH.PopulateChildNodesWithDynamicPlaceholder();
                            newTIH.ConnectedNode.Expanded = false;
                            newTIH.ConnectedNode.Expanded = true;
                        }
                        this.UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as copy-as-new, but uses the package wizard, which is initialized
        /// with this container.
        /// </summary>
        private void copyPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (
                 CopyPackageWizardForm wizForm =
                 new CopyPackageWizardForm())
            {
                wizForm.Initialize(this.Owner.Item);

                DialogResult dr =
                    wizForm.ShowDialog(AppHost.Host.Current.MainForm);

                // The ancestor walk runs here after the dialog closes. It gives the same fallback
                // target, the nearest TestPlanRootTreeItemHolder.
                UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase plannedTestCaseHolderTemp =
                    this.Owner.PlannedTestCaseHolder;

                while (plannedTestCaseHolderTemp != null &&
                    !(plannedTestCaseHolderTemp is TestPlanRootTreeItemHolder))
                {
                    plannedTestCaseHolderTemp = plannedTestCaseHolderTemp.Parent;
                }


                if (DialogResult.OK == dr)
                {
                    using (WaitCursor wc = new WaitCursor(this))
                    {
                        // Finds the parent chosen in the wizard. If that fails, the test plan root
                        // node is used, as in copy-as-new.
                        TreeListNodes newNodes =
                            ((CoreMainTreeControlNew)this.Owner.TreeView).SelectOneObjectIntelligent(
                                wizForm.ParentItem, null);

                        if (newNodes == null || newNodes.Count <= 0)
                        {
                            if (plannedTestCaseHolderTemp != null)
                            {
                                newNodes = new TreeListNodes(
                                    this.Owner.TreeView)
                                        {
                                            plannedTestCaseHolderTemp.ConnectedNode
                                        };
                            }
                        }

                        if (newNodes != null && newNodes.Count > 0)
                        {
                            SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase newTIH =
                                    newNodes[0].Tag as
                                        SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TreeItemHolderBase;

                            // Repopulates and toggles expansion so the copied package appears
                            // under the parent node.
                            newTIH.PopulateChildNodesWithDynamicPlaceholder();
                            newTIH.ConnectedNode.Expanded = false;
                            newTIH.ConnectedNode.Expanded = true;
                        }
                        this.UpdateUI();
                    }
                }
            }
        }
    }
}
