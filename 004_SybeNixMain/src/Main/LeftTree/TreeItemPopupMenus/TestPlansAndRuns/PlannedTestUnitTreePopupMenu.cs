/*
 * Builds and drives the context menu of a planned test unit in the tree. It creates the items with
 * their groups, and UpdateUI enables them by permission and clipboard contents. Handlers edit the
 * title, continue the test run, copy, cut, paste, delete and move the unit. Permissions come from
 * a PlannedTestUnitUserActionsController built for the current project and user each time it is
 * needed. Changes are made to the unit held by Owner and are then pushed to its tree node.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestUnit;
using SybeNix.Main.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
    /// <summary>
    /// Context menu of a planned test unit, in a plan's template or in a run.
    /// </summary>
    public class PlannedTestUnitTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        /// <summary>
        /// These fields are assigned through the out parameters in CreateMenuItems and stay null
        /// until it runs.
        /// </summary>
        private BarButtonItem _continueToolStripMenuItem;
        private BarButtonItem _editPlannedTestUnitToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _moveUpToolStripMenuItem;
        private BarButtonItem _moveDownToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;

        public PlannedTestUnitTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager, owner)
        {
        }

        /// <summary>
        /// Casts the base owner; an owner of another holder type throws InvalidCastException on
        /// first use.
        /// </summary>
        internal new PlannedTestUnitTreeItemHolder Owner => (PlannedTestUnitTreeItemHolder)base.Owner;

        protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;

        /// <summary>
        /// A factory for this unit's reporting information is handed to CheckGetReportInfo.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ReportingPlannedTestUnitTreeItemPopupMenusInformation(this));

        /// <summary>
        /// Read-only access to the items for other code; each returns null until CreateMenuItems
        /// has run.
        /// </summary>
        public BarButtonItem continueToolStripMenuItem => _continueToolStripMenuItem;
        public BarButtonItem editPlannedTestUnitToolStripMenuItem => _editPlannedTestUnitToolStripMenuItem;
        public BarButtonItem cutToolStripMenuItem => _cutToolStripMenuItem;
        public BarButtonItem copyToolStripMenuItem => _copyToolStripMenuItem;
        public BarButtonItem pasteToolStripMenuItem => _pasteToolStripMenuItem;
        public BarButtonItem deleteToolStripMenuItem => _deleteToolStripMenuItem;
        public BarButtonItem moveUpToolStripMenuItem => _moveUpToolStripMenuItem;
        public BarButtonItem moveDownToolStripMenuItem => _moveDownToolStripMenuItem;

        /// <summary>
        /// Order and separators: edit and continue; then cut, copy, paste and delete; then move up
        /// and down; then the reporting submenu; then refresh-all, whose item is not kept in a
        /// field.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editPlannedTestUnitToolStripMenuItem_Click, out _editPlannedTestUnitToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_ContinueTestRun, PopupMenuResources.Img_ContinueTestRun, continueToolStripMenuItem_Click, out _continueToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Cut, null, cutToolStripMenuItem_Click, out _cutToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_Copy, null, copyToolStripMenuItem_Click, out _copyToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Delete, null, deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp, moveUpToolStripMenuItem_Click, out _moveUpToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown, moveDownToolStripMenuItem_Click, out _moveDownToolStripMenuItem));
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
            // Refreshes the whole main tree, not just this node.
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, (s, e) => MainHost.Current.MainForm.MainTree.RefreshAll(), out _)).BeginGroup = true;
        }

        internal override void UpdateUI()
        {
            base.UpdateUI();
            // A new controller is built on every call, so the current project and user are read
            // again each time the menu updates.
            var controller = new PlannedTestUnitUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            var unit = Owner.Item;
            _continueToolStripMenuItem.Enabled = controller.CanContinueTestRun(unit);
            _editPlannedTestUnitToolStripMenuItem.Enabled = controller.CanEditPlannedTestUnit(unit);
            _cutToolStripMenuItem.Enabled = controller.CanCutPlannedTestUnit(unit);
            _copyToolStripMenuItem.Enabled = controller.CanCopyPlannedTestUnit(unit);
            _deleteToolStripMenuItem.Enabled = controller.CanDeletePlannedTestUnit(unit);
            // Paste needs both the controller's permission and one of four pasteable types on the
            // clipboard; these are the same types the paste handler tests.
            _pasteToolStripMenuItem.Enabled = controller.CanPasteToPlannedTestUnit(unit) &&
                                              (SybeNixClipboardBase.IsOnClipboard<TestUnit>() || SybeNixClipboardBase.IsOnClipboard<TestCase>() ||
                                               SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>() || SybeNixClipboardBase.IsOnClipboard<PlannedTestCase>());
            // Moving is enabled by the base class's IsMoveUpEnabled and IsMoveDownEnabled, not by
            // the controller.
            _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
        }

        /// <summary>
        /// A planned unit's own property is its title; the test unit it was planned from stays as it is.
        /// </summary>
        private void editPlannedTestUnitToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            var unit = Owner.Item;
            // The unit stays locked while the dialog is open. The using blocks dispose the form
            // first and release the lock after it.
            using (unit.Project.LockManager.Lock(unit))
            using (var form = new QueryNameForm { Text = Resources.SR_Rename, Label = unit.UserReadableObjectType, Value = unit.Title })
            {
                // Only OK changes anything, and the form allows OK only with a non-empty trimmed
                // title. The title is then set, stored and pushed to the node, in that order.
                if (form.ShowDialog(GetSomeControl()) == DialogResult.OK)
                {
                    unit.Title = form.Value;
                    unit.Store();
                    Owner.UpdateToNode();
                }
            }
        }

        /// <summary>
        /// Tests the run from the unit's first variant on; the run stays locked while it is tested.
        /// </summary>
        private void continueToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            var unit = Owner.Item;
            var testRun = unit.TestRun;
            var input = new DefaultNonModalShowInput();
            // The lock is taken before the tests start and released only in the input's
            // FormClosing handler, so it outlives this method.
            var lockGuard = unit.Project.LockManager.Lock(testRun);
            input.FormClosing += (a, b) =>
            {
                // The run's node and its children are refreshed only when Unlock returns zero or
                // less.
                if (lockGuard.Unlock() <= 0)
                {
                    MainHost.Current.MainForm.MainTree.RefreshNodeAndChildren(Owner.ConnectedNode);
                }
            };

            // FirstOrDefault passes null when the unit holds no variants.
            TestRunHelper.PerformTests(input, testRun, Owner.TestRunHolder, unit.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).FirstOrDefault());
        }

        private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(GetSomeControl()))
            {
                // Copy passes true and cut passes false; that flag is the only difference between
                // the two handlers.
                SybeNixClipboard.PutOnClipboard(Owner.Item, true);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(GetSomeControl()))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, false);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The wait cursor is shown on the tree view here, whereas copy and cut use
            // GetSomeControl.
            using (new WaitCursor(Owner.TreeView))
            {
                // The checks run in this order, so test units or cases win over planned units, and
                // planned units win over planned cases. With none of them on the clipboard,
                // nothing happens.
                if (SybeNixClipboardBase.IsOnClipboard<TestUnit>() || SybeNixClipboardBase.IsOnClipboard<TestCase>())
                {
                    ClipboardHelper.PasteTestCaseOrTestUnitToPlannedTestUnitOrTestRunOrTestPlan(this, true);
                }
                else if (SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>())
                {
                    ClipboardHelper.PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(this);
                }
                else if (SybeNixClipboardBase.IsOnClipboard<PlannedTestCase>())
                {
                    ClipboardHelper.PastePlannedTestCaseToPlannedTestUnit(this);
                }
            }
        }

        /// <summary>
        /// A unit of a plan's template that runs of the plan still hold is refused with a message.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // UpdateUI enabled this item through CanDeletePlannedTestUnit; on click,
            // DeepCheckCanDeletePlannedTestUnit is asked as well, and only a pass reaches
            // DeleteItem.
            var controller = new PlannedTestUnitUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            if (controller.DeepCheckCanDeletePlannedTestUnit(Owner.Item))
            {
                DeleteItem();
                return;
            }

            // The caption carries the major version, in the same form as the About dialog's first
            // line.
            MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = GetSomeControl(),
                Text = Resources.SR_PlannedTestUnitTreeContextMenuStrip_deleteToolStripMenuItem_Click_You_cannot_delete_the_test_unit_because_the_test_unit_or_child_elements_are_being_used_by_test_runs_,
                Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                Buttons = MessageBoxButtons.OK,
                Icon = MessageBoxIcon.Asterisk
            });
        }

        private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Once the tree has moved the node, the owner's node numbering is updated right away;
            // moving down does the same.
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.None);
        }

        private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.None);
        }
    }
}
