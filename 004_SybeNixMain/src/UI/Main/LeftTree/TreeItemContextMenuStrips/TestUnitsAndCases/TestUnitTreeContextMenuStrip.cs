/*
 * A context menu for a test-unit node in the left tree. InitializeComponent builds the item list
 * and wires each item to a handler. UpdateUI enables paste, move and import/export from the
 * clipboard contents and from a user-actions controller for the current project, user and unit.
 * Handlers act on Owner.Item through the current host project, edit forms and wizards. After an
 * import wizard returns OK, the node's children are repopulated and the node is collapsed and
 * re-expanded so the new children appear. Editing and creating a test case hold a lock on the item
 * until the dialog ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary;
using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestUnitsAndCases.TestUnit;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.UI.Helper.ExtendedControl;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.BugTracker;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Project;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal;
using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.PlugInConnector.Specific.Tfs;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    /// <summary>
    /// Menu bound to one TestUnitTreeItemHolder. The holder is passed in the constructor and read
    /// back through Owner.
    /// </summary>
    public class TestUnitTreeContextMenuStrip
        : TreeItemHolderBaseContextMenuStrip
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem newTestSuitToolStripMenuItem;
        private ToolStripMenuItem newTestCaseToolStripMenuItem;
        public ToolStripMenuItem cutToolStripMenuItem;
        public ToolStripMenuItem copyToolStripMenuItem;
        public ToolStripMenuItem pasteToolStripMenuItem;
        public ToolStripMenuItem deleteToolStripMenuItem;
        public ToolStripMenuItem moveUpToolStripMenuItem;
        public ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem refreshAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        internal ToolStripMenuItem editTestUnitToolStripMenuItem;
        private ToolStripMenuItem reportingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem importExportToolStripMenuItem;
        private ToolStripMenuItem importTestCasesFromOtherProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem exportTestCasesToExcelToolStripMenuItem;
        private ToolStripMenuItem importTestCasesFromExcelToolStripMenuItem;
        private ToolStripMenuItem importWorkItemsFromTfsToolStripMenuItem;
        private ToolStripMenuItem syncWorkItemsWithTfsToolStripMenuItem;
        private ToolStripMenuItem importTestCasesFromBugTrackerToolStripMenuItem;

        /// <summary>
        /// The owner goes to the base class, which stores it for Owner; then the menu items are
        /// built.
        /// </summary>
        public TestUnitTreeContextMenuStrip(TreeItemHolderBase owner)
            : base(owner)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Text, images and similar properties come from the resources under each item's name. The
        /// Items.AddRange order is the order shown in the menu. The import/export submenu holds
        /// Excel import and export, a separator, then bug tracker, other-project, TFS import and
        /// TFS sync. SuspendLayout and ResumeLayout(false) batch the layout work while items are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (TestUnitTreeContextMenuStrip));
            newTestSuitToolStripMenuItem = new ToolStripMenuItem();
            editTestUnitToolStripMenuItem = new ToolStripMenuItem();
            newTestCaseToolStripMenuItem = new ToolStripMenuItem();
            cutToolStripMenuItem = new ToolStripMenuItem();
            copyToolStripMenuItem = new ToolStripMenuItem();
            pasteToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            moveUpToolStripMenuItem = new ToolStripMenuItem();
            moveDownToolStripMenuItem = new ToolStripMenuItem();
            refreshAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            reportingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            importExportToolStripMenuItem = new ToolStripMenuItem();
            importTestCasesFromBugTrackerToolStripMenuItem = new ToolStripMenuItem();
            importTestCasesFromOtherProjectToolStripMenuItem = new ToolStripMenuItem();
            importWorkItemsFromTfsToolStripMenuItem = new ToolStripMenuItem();
            syncWorkItemsWithTfsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            exportTestCasesToExcelToolStripMenuItem = new ToolStripMenuItem();
            importTestCasesFromExcelToolStripMenuItem = new ToolStripMenuItem();
            SuspendLayout();

            // newTestSuitToolStripMenuItem
            resources.ApplyResources(newTestSuitToolStripMenuItem, "newTestSuitToolStripMenuItem");
            newTestSuitToolStripMenuItem.Name = "newTestSuitToolStripMenuItem";
            newTestSuitToolStripMenuItem.Click += newTestUnitToolStripMenuItem_Click;

            // editTestUnitToolStripMenuItem
            resources.ApplyResources(editTestUnitToolStripMenuItem, "editTestUnitToolStripMenuItem");
            editTestUnitToolStripMenuItem.Name = "editTestUnitToolStripMenuItem";
            editTestUnitToolStripMenuItem.Click += editTestUnitToolStripMenuItem_Click;

            // newTestCaseToolStripMenuItem
            resources.ApplyResources(newTestCaseToolStripMenuItem, "newTestCaseToolStripMenuItem");
            newTestCaseToolStripMenuItem.Name = "newTestCaseToolStripMenuItem";
            newTestCaseToolStripMenuItem.Click += newTestCaseToolStripMenuItem_Click;

            // cutToolStripMenuItem
            resources.ApplyResources(cutToolStripMenuItem, "cutToolStripMenuItem");
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.Click += cutToolStripMenuItem_Click;

            // copyToolStripMenuItem
            resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;

            // pasteToolStripMenuItem
            resources.ApplyResources(pasteToolStripMenuItem, "pasteToolStripMenuItem");
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Click += pasteToolStripMenuItem_Click;

            // deleteToolStripMenuItem
            resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;

            // moveUpToolStripMenuItem
            resources.ApplyResources(moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            moveUpToolStripMenuItem.Click += moveUpToolStripMenuItem_Click;

            // moveDownToolStripMenuItem
            resources.ApplyResources(moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            moveDownToolStripMenuItem.Click += moveDownToolStripMenuItem_Click;

            // refreshAllToolStripMenuItem
            resources.ApplyResources(refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            refreshAllToolStripMenuItem.Click += refreshAllToolStripMenuItem_Click;

            // separators
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

            // reportingToolStripMenuItem
            resources.ApplyResources(reportingToolStripMenuItem, "reportingToolStripMenuItem");
            reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";

            // toolStripSeparator5
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");

            // importExportToolStripMenuItem
            importExportToolStripMenuItem.DropDownItems.AddRange(
                new ToolStripItem[]
                    {
                        importTestCasesFromExcelToolStripMenuItem,
                        exportTestCasesToExcelToolStripMenuItem,
                        toolStripSeparator6,
                        importTestCasesFromBugTrackerToolStripMenuItem,
                        importTestCasesFromOtherProjectToolStripMenuItem,
                        importWorkItemsFromTfsToolStripMenuItem,
                        syncWorkItemsWithTfsToolStripMenuItem
                    });
            importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
            resources.ApplyResources(importExportToolStripMenuItem, "importExportToolStripMenuItem");
            importExportToolStripMenuItem.DropDownOpening += importExportToolStripMenuItem_DropDownOpening;

            // importTestCasesFromBugTrackerToolStripMenuItem
            importTestCasesFromBugTrackerToolStripMenuItem.Name = "importTestCasesFromBugTrackerToolStripMenuItem";
            resources.ApplyResources(importTestCasesFromBugTrackerToolStripMenuItem,
                                     "importTestCasesFromBugTrackerToolStripMenuItem");
            importTestCasesFromBugTrackerToolStripMenuItem.Click +=
                importTestCasesFromBugTrackerToolStripMenuItem_Click;

            // importTestCasesFromOtherProjectToolStripMenuItem
            resources.ApplyResources(importTestCasesFromOtherProjectToolStripMenuItem,
                                     "importTestCasesFromOtherProjectToolStripMenuItem");
            importTestCasesFromOtherProjectToolStripMenuItem.Name = "importTestCasesFromOtherProjectToolStripMenuItem";
            importTestCasesFromOtherProjectToolStripMenuItem.Click +=
                importTestCasesFromOtherProjectToolStripMenuItem_Click;

            // importWorkItemsFromTfsToolStripMenuItem
            resources.ApplyResources(importWorkItemsFromTfsToolStripMenuItem, "importWorkItemsFromTfsToolStripMenuItem");
            importWorkItemsFromTfsToolStripMenuItem.Name = "importWorkItemsFromTfsToolStripMenuItem";
            importWorkItemsFromTfsToolStripMenuItem.Click += importWorkItemsFromTfsToolStripMenuItem_Click;

            // syncWorkItemsWithTfsToolStripMenuItem
            syncWorkItemsWithTfsToolStripMenuItem.Name = "syncWorkItemsWithTfsToolStripMenuItem";
            resources.ApplyResources(syncWorkItemsWithTfsToolStripMenuItem, "syncWorkItemsWithTfsToolStripMenuItem");
            syncWorkItemsWithTfsToolStripMenuItem.Click += syncWorkItemsWithTfsToolStripMenuItem_Click;

            // toolStripSeparator6
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");

            // exportTestCasesToExcelToolStripMenuItem
            resources.ApplyResources(exportTestCasesToExcelToolStripMenuItem, "exportTestCasesToExcelToolStripMenuItem");
            exportTestCasesToExcelToolStripMenuItem.Name = "exportTestCasesToExcelToolStripMenuItem";
            exportTestCasesToExcelToolStripMenuItem.Click += exportTestCasesToExcelToolStripMenuItem_Click;

            // importTestCasesFromExcelToolStripMenuItem
            resources.ApplyResources(importTestCasesFromExcelToolStripMenuItem,
                                     "importTestCasesFromExcelToolStripMenuItem");
            importTestCasesFromExcelToolStripMenuItem.Name = "importTestCasesFromExcelToolStripMenuItem";
            importTestCasesFromExcelToolStripMenuItem.Click += importTestCasesFromExcelToolStripMenuItem_Click;

            // TestUnitTreeContextMenuStrip
            Items.AddRange(
                new ToolStripItem[]
                    {
                        editTestUnitToolStripMenuItem,
                        toolStripSeparator4,
                        newTestSuitToolStripMenuItem,
                        newTestCaseToolStripMenuItem,
                        importExportToolStripMenuItem,
                        toolStripSeparator1,
                        cutToolStripMenuItem,
                        copyToolStripMenuItem,
                        pasteToolStripMenuItem,
                        deleteToolStripMenuItem,
                        toolStripSeparator2,
                        moveUpToolStripMenuItem,
                        moveDownToolStripMenuItem,
                        toolStripSeparator3,
                        reportingToolStripMenuItem,
                        toolStripSeparator5,
                        refreshAllToolStripMenuItem
                    });
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Hides the base Owner with a cast, so it throws InvalidCastException if the menu was
        /// built for a holder of another type.
        /// </summary>
        internal new TestUnitTreeItemHolder Owner
        {
            get { return (TestUnitTreeItemHolder)base.Owner; }
        }

        /// <summary>
        /// Gives the base class the reporting item that it fills.
        /// </summary>
        protected override ToolStripMenuItem ExtendedReportingMenuItem
        {
            get { return reportingToolStripMenuItem; }
        }

        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                // The reporting information for this menu is built inside a delegate that is
                // handed to CheckGetReportInfo.
                return CheckGetReportInfo(delegate
                                              {
                                                  return
                                                      new ReportingTestUnitTreeItemContextMenuStripsInformation
                                                          (this);
                                              });
            }
        }

        #region Event Handlers

        /// <summary>
        /// Called to refresh item states; base state is set first, then the items specific to test
        /// units.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();

            // A new controller is built on each call, so the checks use the current project, the
            // current user and this unit at that moment.
            var controller = new TestUnitUserActionsController(Host.Current.CurrentProject,
                                                               Host.Current.CurrentProject.Settings.CurrentUser,
                                                               Owner.Item);

            // Paste needs both conditions: a TestUnit or TestCase on the clipboard, and the
            // controller allowing a paste here. For example, a TestCase on the clipboard with
            // CanPasteToTestUnit false leaves Paste disabled.
            pasteToolStripMenuItem.Enabled = (SybeNixClipboardBase.IsOnClipboard<TestUnit>() ||
                                              SybeNixClipboardBase.IsOnClipboard<TestCase>()) &&
                                             controller.CanPasteToTestUnit();

            // The move states come from the base class properties, so they follow the node's
            // position among its siblings.
            moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
            importExportToolStripMenuItem.Enabled = controller.CanImportExport();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // Copy passes true and cut passes false; that flag is the only difference between
                // the two handlers.
                SybeNixClipboard.PutOnClipboard(Owner.Item, true);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, false);
            }
        }

        /// <summary>
        /// There are three outcomes. With no test plan references in the unit or its children,
        /// DeleteItem() runs. With references, and a project setting that allows deleting them, the
        /// user must confirm and DeleteItem(false) runs. With references and the setting off, a
        /// message is shown and nothing is deleted.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Host.Current.CurrentProject.TestUnitManager.HasElementOrChildrenTestPlanReferences(Owner.Item))
            {
                if (Host.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                {
                    // Button2 (No) is the default, so pressing Enter does not delete a unit that
                    // test plans still reference.
                    if (
                        MessageBox.Show(this, Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified,
                                        "SybeNix",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                                       ) == DialogResult.Yes)
                    {
                        DeleteItem(false);
                    }
                }
                else
                {
                    MessageBox.Show(
                        this, Resources.SR_TestUnitTreeContextMenuStrip_deleteToolStripMenuItemClick_Cannot, "SybeNix",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                DeleteItem();
            }
        }

        private void editTestUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The holder is read from the node's Tag, and the node is kept so the same node can be
            // reselected afterwards.
            TreeListNode connectedNode = Owner.ConnectedNode;
            var item = (TestUnitTreeItemHolder)connectedNode.Tag;

            // The lock lasts for the whole dialog; the using blocks release it and the form even
            // if an exception is thrown.
            using (LockGuard lg = Host.Current.CurrentProject.LockManager.Lock(item.Item))
            using (var form = new TestUnitEditForm())
            {
                form.TestUnit = item.Item;
                // The old title is captured before the dialog because the form edits item.Item
                // directly.
                string oldTitle = item.Item.Title;
                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    // On OK the edits are stored. The node is redrawn asynchronously only if the
                    // title changed. Then the node is reselected and the main tree is notified so
                    // dependent views refresh.
                    item.Item.Store();

                    if (item.Item.Title != oldTitle)
                    {
                        item.UpdateToNode(AsynchronousMode.AsynchronousWork);
                    }

                    Owner.TreeView.SelectOneNodeIntelligent(connectedNode);
                    Host.Current.MainForm.MainTree.NotifySelectionChanged();
                }
                else
                {
                    // On cancel, Reload drops the changes the form already made to the in-memory
                    // unit.
                    item.Item.Reload();
                }
            }
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // After the move, node numbering is updated asynchronously to match the new order.
                Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
                Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.AsynchronousWork);
            }
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
                Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.AsynchronousWork);
            }
        }

        /// <summary>
        /// The test case is created in memory and linked to this unit before editing. It gets
        /// default variants from the unit's effective preset. The edit form is non-modal, so saving
        /// or discarding happens later in its FormClosing handler.
        /// </summary>
        private void newTestCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestUnitTreeItemHolder tihParent = Owner;

            // neuen TestCase anlegen
            TestCase testCase = Host.Current.CurrentProject.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = tihParent.Item;

            TestCaseController.CreateDefaultVariants(testCase, tihParent.Item.EffectiveDefaultTestVariantPreset);

            var nisi = new Helper.Base.DefaultNonModalShowInput();
            // The lock is taken here and released in FormClosing, because the form outlives this
            // method.
            LockGuard lg = Host.Current.CurrentProject.LockManager.Lock(testCase);
            nisi.FormClosing += delegate(object s, CancelEventArgs a)
                                    {
                                        // The rest of the handler runs only when Unlock returns
                                        // zero or less.
                                        int lgUnlockResult = lg.Unlock();
                                        if (lgUnlockResult <= 0)
                                        {
                                            if (((Form) s).DialogResult == DialogResult.OK)
                                            {
                                                // Collapsing and re-expanding the node makes it
                                                // reload its children before the new one is added.
                                                Owner.ConnectedNode.Expanded = false;
                                                Owner.ConnectedNode.Expanded = true;
                                                // The order position is set before Store, so the
                                                // saved case sorts after the existing children.
                                                testCase.OrderPosition =
                                                    Owner.GetOrderPositionForNewItem(typeof (TestCase));
                                                // After saving, a child holder and node are added,
                                                // the siblings are sorted, and the new node is
                                                // selected.
                                                testCase.Store();

                                                var tihChild = new TestCaseTreeItemHolder(Owner.Context) {Item = testCase};
                                                TreeListNode tln = tihChild.AddToParentNode(Owner.ConnectedNode);

                                                tihParent.SortChildren();

                                                //Selected Node sichern
                                                TreeListNodes selRow = Owner.TreeView.SelectedNodes;
                                                // The previous selection is captured before
                                                // SelectOneNodeIntelligent changes it, for the check
                                                // below.
                                                TreeListNode previousSelectedNode = selRow.Count > 0 ? selRow[0] : null;
                                                Owner.TreeView.SelectOneNodeIntelligent(tln);

                                                // falls der wiederhergestellte Node auch wirklich selektiert wurde (der Node im Testunit-Baum also sichtbar ist),
                                                // setze ihn auch im DetailBereich (es wird nur im Treelist.SelectedNodeChanged-Event der neue gesetzt)
                                                if (previousSelectedNode != null && previousSelectedNode.Selected)
                                                {
                                                    Host.Current.MainForm.MainTree.NotifySelectionChanged();
                                                }
                                            }
                                            else
                                            {
                                                // Any result other than OK deletes the test case
                                                // created above, so a cancelled edit leaves no
                                                // orphan.
                                                testCase.Delete();
                                            }
                                        }
                                    };

            // The FormClosing handler above is attached before the form is shown through
            // EditHelper.
            EditHelper.EditTestCase(nisi, testCase, null, false);
        }

        /// <summary>
        /// Creating a sub-unit is delegated to EditHelper with this menu as context.
        /// </summary>
        private void newTestUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewTestUnit(this);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // The helper decides from the clipboard contents whether a case or a unit is
                // pasted into this unit.
                ClipboardHelper.PasteTestCaseOrTestUnitToTestUnit(this);
            }
        }

        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refreshes the whole main tree, not only this node.
            Host.Current.MainForm.MainTree.RefreshAll();
        }

        private void importTestCasesFromOtherProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ImportTestCasesFromOtherProjectWizardForm())
            {
                form.Initialize(Owner.Item);
                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    // After an import, the children are rebuilt with a dynamic placeholder and
                    // refreshed. The node is collapsed and re-expanded to show them, and the menu
                    // states are updated. The Excel, TFS and bug tracker imports repeat this
                    // sequence.
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    UpdateUI();
                }
            }
        }

        private void importTestCasesFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ImportTestCasesFromExcelWizardForm())
            {
                form.Initialize(Owner.Item);
                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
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
            using (var form = new ExportTestCasesWizardForm())
            {
                // Unlike the imports, an OK result here only refreshes menu states; the tree node
                // is left as is.
                form.Initialize(Owner.Item);
                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    UpdateUI();
                }
            }
        }

        private void importWorkItemsFromTfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ImportWorkItemsFromTfsWizardForm())
            {
                form.Initialize(Owner.Item);

                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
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
        /// Runs each time the submenu opens, so the items follow the current plug-in and module
        /// state.
        /// </summary>
        private void importExportToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            ITfsConnect tfsConnectPlugIn = Host.Current.PlugInManager.GetTfsConnect();
            // Both TFS items need a TFS plug-in that exists and is enabled; if GetTfsConnect
            // returns null, both are disabled.
            importWorkItemsFromTfsToolStripMenuItem.Enabled = syncWorkItemsWithTfsToolStripMenuItem.Enabled
                = tfsConnectPlugIn != null && tfsConnectPlugIn.IsEnabled;
            importTestCasesFromBugTrackerToolStripMenuItem.Enabled = Host.Current.BugTrackerModule.IsEnabled;
            // The bug tracker item is hidden whatever its enabled state.
            importTestCasesFromBugTrackerToolStripMenuItem.Visible = false;
        }

        private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TFS synchronisation is delegated to EditHelper with this menu as context.
            EditHelper.DoSyncWorkItemsWithTfs(this);
        }

        private void importTestCasesFromBugTrackerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ImportIssuesFromBugTrackerWizardForm())
            {
                form.Initialize(Owner.Item);
                if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                {
                    Owner.PopulateChildNodesWithDynamicPlaceholder();
                    Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
                    Owner.ConnectedNode.Expanded = false;
                    Owner.ConnectedNode.Expanded = true;
                    UpdateUI();
                }
            }
        }

        #endregion
    }
}
