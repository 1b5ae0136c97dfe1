/*
 * Builds and keeps up to date the right-click menu for the test plan root node: New Test
 * Container, New Test Plan, Paste, Reporting, Refresh All, and a "More" submenu with sorting and
 * bug-tracker comment actions. CreateMenuItems stores every created item in a field through out
 * parameters, and UpdateUI sets their enabled and visible states from the clipboard contents and a
 * TestPlanRootUserActionsController built for the current project and user. The click handlers
 * delegate to EditHelper, ClipboardHelper, SortHelper and the bug-tracker helper, then refresh the
 * owner's child nodes or selection where needed.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestPlanRoot;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns {
    public class TestPlanRootTreePopupMenu : TreeItemHolderBasePopupMenu {
        private BarButtonItem _newTestContainerToolStripMenuItem;
        private BarButtonItem _newTestPlanToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _syncCommentsFromBugTrackerToolStripMenuItem;
        private BarButtonItem _showLastCommentSyncResultFromBugTrackerToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;

        private BarSubItem _reportingToolStripMenuItem;
        private BarSubItem _moreToolStripMenuItem;
        private BarButtonItem _sortAlphabeticallyToolStripMenuItem;

        public TestPlanRootTreePopupMenu(BarManager manager, Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner) { }

        /// <summary>
        /// A typed view of the base owner; the constructor accepts any TreeItemHolderBase, so a
        /// holder of another type makes this cast throw.
        /// </summary>
        internal new TestPlanRootTreeItemHolder Owner {
            get { return (TestPlanRootTreeItemHolder) base.Owner; }
        }

        protected override BarSubItem ExtendedReportingMenuItem {
            get { return _reportingToolStripMenuItem; }
        }

        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo {
            get { return CheckGetReportInfo(() => new ReportingTestPlanRootTreeItemPopupMenusInformation(this)); }
        }

        public BarButtonItem pasteToolStripMenuItem {
            get { return _pasteToolStripMenuItem; }
        }

        protected override void CreateMenuItems() {
            AddItem(CreateButton(PopupMenuResources.SR_NewTestContainer, PopupMenuResources.Img_NewTestContainer, newTestContainerToolStripMenuItem_Click, out _newTestContainerToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_NewTestPlan, PopupMenuResources.Img_NewTestPlan, newTestPlanToolStripMenuItem_Click, out _newTestPlanToolStripMenuItem));
            // BeginGroup draws a separator above Paste, splitting it from the two creation
            // commands.
            AddItem(CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;

            AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));
            // Sort comes first in the submenu; BeginGroup on the sync button separates it from the
            // two bug-tracker entries below.
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SortAlphabetically, null, sortAlphabeticallyToolStripMenuItem_Click, out _sortAlphabeticallyToolStripMenuItem));
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncCommentsFromBugTracker, PopupMenuResources.Img_SyncCommentsFromBugTracker, syncCommentsFromBugTrackerToolStripMenuItem_Click, out _syncCommentsFromBugTrackerToolStripMenuItem)).BeginGroup = true;
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLastCommentSyncResultFromBugTracker, null, showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click, out _showLastCommentSyncResultFromBugTrackerToolStripMenuItem));
        }

        /// <summary>
        /// Dereferences the fields filled by CreateMenuItems, so it must not run before that method
        /// has.
        /// </summary>
        internal override void UpdateUI() {
            base.UpdateUI();

            TestPlanRootUserActionsController userActions = new TestPlanRootUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            // Paste needs both a matching clipboard payload and permission: a TestPlan on the
            // clipboard with CanPasteToTestPlanRoot returning false leaves it disabled, and an
            // empty clipboard disables it without asking the controller because && short-circuits.
            _pasteToolStripMenuItem.Enabled = (SybeNixClipboardBase.IsOnClipboard<TestContainer>() || SybeNixClipboardBase.IsOnClipboard<TestPlan>()) && userActions.CanPasteToTestPlanRoot();
            _newTestPlanToolStripMenuItem.Enabled = userActions.CanAddTestPlanToTestPlanRoot();
            // New Test Container has separate rules for visibility and enablement, so it can be
            // shown but disabled; New Test Plan and Paste only toggle Enabled.
            _newTestContainerToolStripMenuItem.Visibility = userActions.IsVisibleAddTestContainerToTestPlanRoot() ? BarItemVisibility.Always : BarItemVisibility.Never;
            _newTestContainerToolStripMenuItem.Enabled = userActions.CanAddTestContainerToTestPlanRoot();
            _showLastCommentSyncResultFromBugTrackerToolStripMenuItem.SetVisible(userActions.CanShowLastCommentImportResultsFromBugTracker());
            _syncCommentsFromBugTrackerToolStripMenuItem.SetVisible(userActions.CanImportCommentsFromBugTracker());
        }
        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        private void sortAlphabeticallyToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            // The wait cursor appears over the tree view while sorting and is restored when the
            // using block ends, even on an exception.
            using (new WaitCursor(Owner.TreeView)) {
                // Each SortHelper call returns a bool; because || short-circuits, test plans are
                // sorted only when the container sort returns false. The child nodes are
                // refreshed, resorted and renumbered only when a call returns true.
                if (SortHelper.SortChildTestContainersAlphabetically(MainHost.Current.CurrentProject) || SortHelper.SortChildTestPlansAlphabetically(MainHost.Current.CurrentProject)) {
                    Owner.CheckRefreshDynamicChildren();
                    Owner.SortChildrenNew();
                    Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.Asynchronous);
                }
            }
        }

        private void syncCommentsFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            BugTracker.ImportOfCommentsIntoTestRuns.BugTrackerEditHelper.SyncCommentsFromBugTracker(Owner.TreeView, Owner.Item);
            UpdateUI();
        }

        private void showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            BugTracker.ImportOfCommentsIntoTestRuns.BugTrackerEditHelper.ShowLastCommentSyncResultFromBugTracker(Owner.TreeView, Owner.Item);
            UpdateUI();
        }

        private void newTestPlanToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            // EditHelper receives the whole menu rather than the owner holder.
            EditHelper.AddNewTestPlan(this);
        }

        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            // The wait cursor is placed on whatever control GetSomeControl returns and is restored
            // when the block ends.
            using (new WaitCursor(GetSomeControl())) {
                // A test plan on the clipboard takes priority over a container. Every other case
                // pastes a container, which relies on UpdateUI enabling Paste only when a
                // container or plan is on the clipboard.
                if (SybeNixClipboardBase.IsOnClipboard<TestPlan>()) {
                    var pastedNode = ClipboardHelper.PasteTestPlan(Owner, null);
                    // The node returned by the paste is selected, so the tree shows where the
                    // pasted item landed.
                    Owner.TreeView.SelectOneNodeIntelligent(pastedNode);
                }
                else {
                    var pastedNode = ClipboardHelper.PasteTestContainer(Owner);
                    Owner.TreeView.SelectOneNodeIntelligent(pastedNode);
                }
            }
        }

        /// <summary>
        /// The new container is created by EditHelper, which, as with the new test plan, is handed
        /// this menu.
        /// </summary>
        private void newTestContainerToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
            EditHelper.AddNewTestContainer(this);
        }
    }
}
