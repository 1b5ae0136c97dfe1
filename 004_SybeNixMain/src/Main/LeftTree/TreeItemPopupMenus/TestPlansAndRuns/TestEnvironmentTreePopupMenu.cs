/*
 * Builds and keeps up to date the right-click menu for a test environment node in the left tree:
 * Edit, Reporting, Refresh All, and a "More" submenu with two bug-tracker comment actions.
 * CreateMenuItems creates each item and stores it in a field through its out parameter, and
 * UpdateUI later reads those fields to enable or show items using a
 * TestEnvironmentUserActionsController built for the current project and user. The click handlers
 * act on the owning holder's Item, and the two bug-tracker handlers call UpdateUI afterwards so
 * the items' visibility matches whatever state the action left behind.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestEnvironment;
using SybeNix.Main.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns {
    public class TestEnvironmentTreePopupMenu : TreeItemHolderBasePopupMenu {
        private BarButtonItem _editTestEnvironmentToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;

        private BarSubItem _reportingToolStripMenuItem;
        private BarSubItem _moreToolStripMenuItem;
        private BarButtonItem _syncCommentsFromBugTrackerToolStripMenuItem;
        private BarButtonItem _showLastCommentSyncResultFromBugTrackerToolStripMenuItem;

        /// <summary>
        /// The owner reaches the base as a general TreeItemHolderBase; the Owner property below
        /// casts it, so passing a holder of any other type makes that cast throw
        /// InvalidCastException.
        /// </summary>
        public TestEnvironmentTreePopupMenu(BarManager manager, Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner) { }

        /// <summary>
        /// Hides the base Owner with a typed view so the handlers can reach Item without casting
        /// each time.
        /// </summary>
        internal new TestEnvironmentTreeItemHolder Owner {
            get { return (TestEnvironmentTreeItemHolder) base.Owner; }
        }

        protected override BarSubItem ExtendedReportingMenuItem {
            get { return _reportingToolStripMenuItem; }
        }

        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo {
            // The lambda gives the report information object a reference to this menu;
            // CheckGetReportInfo decides when the lambda runs.
            get { return CheckGetReportInfo(() => new ReportingTestEnvironmentTreeItemPopupMenusInformation(this)); }
        }

        public BarButtonItem editTestEnvironmentToolStripMenuItem {
            get { return _editTestEnvironmentToolStripMenuItem; }
        }

        protected override void CreateMenuItems() {
            AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editTestEnvironmentToolStripMenuItem_Click, out _editTestEnvironmentToolStripMenuItem));
            // The Reporting submenu has no click handler of its own; it is the item returned by
            // ExtendedReportingMenuItem.
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;

            AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem)).BeginGroup = true;
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncCommentsFromBugTracker, PopupMenuResources.Img_SyncCommentsFromBugTracker, syncCommentsFromBugTrackerToolStripMenuItem_Click, out _syncCommentsFromBugTrackerToolStripMenuItem)).BeginGroup = true;
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLastCommentSyncResultFromBugTracker, null, showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click, out _showLastCommentSyncResultFromBugTrackerToolStripMenuItem));
        }

        /// <summary>
        /// Dereferences the fields that CreateMenuItems fills through its out parameters, so it
        /// must run after them; a new controller is built on every call so the checks use the
        /// current project and user.
        /// </summary>
        internal override void UpdateUI() {
            base.UpdateUI();

            TestEnvironmentUserActionsController userActions = new TestEnvironmentUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            _editTestEnvironmentToolStripMenuItem.Enabled = userActions.CanEditTestEnvironment(Owner.Item);
            // The two bug-tracker items are hidden when not allowed, while Edit stays visible and
            // is only greyed out.
            _showLastCommentSyncResultFromBugTrackerToolStripMenuItem.SetVisible(userActions.CanShowLastCommentImportResultsFromBugTracker(Owner.Item));
            _syncCommentsFromBugTrackerToolStripMenuItem.SetVisible(userActions.CanImportCommentsFromBugTracker(Owner.Item));
        }

        private void editTestEnvironmentToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            // The holder is read from the connected node's Tag rather than from Owner itself; the
            // cast assumes that Tag holds a TestEnvironmentTreeItemHolder.
            TestEnvironmentTreeItemHolder holder = (TestEnvironmentTreeItemHolder) Owner.ConnectedNode.Tag;

            // The project lock on the item stays held for the whole modal dialog and is released
            // by the using block whether the dialog is confirmed, cancelled or throws.
            using (MainHost.Current.CurrentProject.LockManager.Lock(holder.Item)) {
                using (TestEnvironmentEditForm editForm = new TestEnvironmentEditForm()) {
                    // The form receives the holder's item itself, so its edits land on that same
                    // object.
                    editForm.TestEnvironment = holder.Item;
                    // On OK the item is stored and the tree is told the selection changed, so
                    // views showing the selected node pick up the new values.
                    if (editForm.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK) {
                        holder.Item.Store();
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else {
                        // Any result other than OK reloads the item, discarding changes the form
                        // may have written into it.
                        holder.Item.Reload();
                    }
                }
            }
        }

        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        private void syncCommentsFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            // The helper receives both the tree view and the environment item; the UpdateUI call
            // that follows reruns the permission checks.
            BugTracker.ImportOfCommentsIntoTestRuns.BugTrackerEditHelper.SyncCommentsFromBugTracker(Owner.TreeView, Owner.Item);
            UpdateUI();
        }

        private void showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            BugTracker.ImportOfCommentsIntoTestRuns.BugTrackerEditHelper.ShowLastCommentSyncResultFromBugTracker(Owner.TreeView, Owner.Item);
            UpdateUI();
        }
    }
}
