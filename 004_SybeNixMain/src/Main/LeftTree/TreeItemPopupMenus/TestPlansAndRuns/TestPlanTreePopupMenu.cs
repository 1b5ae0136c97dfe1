/*
 * Builds and runs the right-click menu for a test plan node in the main tree. CreateMenuItems adds
 * the buttons in groups, puts copy-as-new, archive and the two bug-tracker comment items in a
 * "More" submenu, and stores each item in its field through an out argument. UpdateUI asks a
 * TestPlanUserActionsController, built for the current project and user, which actions the owner's
 * test plan allows, then enables or shows items to match. Because UpdateUI reads those fields, it
 * fails with a null reference unless CreateMenuItems has run first. Click handlers work on Owner
 * and its connected node, and several call UpdateUI again so the menu follows the changed tree.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.AppVersion;
using SybeNix.Main.BugTracker.ImportOfCommentsIntoTestRuns;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestPlan;
using SybeNix.Main.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
	public class TestPlanTreePopupMenu : TreeItemHolderBasePopupMenu
	{
		#region fields
		/// <summary>
		/// Each field stays null until the matching out argument in CreateMenuItems assigns it.
		/// </summary>
		BarButtonItem _addTestUnitsAndTestCasesToolStripMenuItem;
		BarButtonItem _archiveToolStripMenuItem;
		BarButtonItem _copyAsNewToolStripMenuItem;
		BarButtonItem _copyToolStripMenuItem;
		BarButtonItem _cutToolStripMenuItem;
		BarButtonItem _deleteToolStripMenuItem;
		BarButtonItem _editTestPlanToolStripMenuItem;
		/// <summary>
		/// Holds four items (copy as new, archive, sync comments, show last sync result), which are
		/// added to this submenu rather than to the popup itself.
		/// </summary>
		BarSubItem _moreToolStripMenuItem;
		BarButtonItem _syncCommentsFromBugTrackerToolStripMenuItem;
		BarButtonItem _showLastCommentSyncResultFromBugTrackerToolStripMenuItem;
		BarButtonItem _moveDownToolStripMenuItem;
		BarButtonItem _moveUpToolStripMenuItem;
		BarButtonItem _refreshAllToolStripMenuItem;
		/// <summary>
		/// Created without a click handler and handed to the base class through
		/// ExtendedReportingMenuItem.
		/// </summary>
		BarSubItem _reportingToolStripMenuItem;
		BarButtonItem _startNewTestRunToolStripMenuItem;
		#endregion

		public TestPlanTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
			: base(manager, owner)
		{ }

		/// <summary>
		/// Hides the base Owner with the concrete holder type; the cast throws InvalidCastException
		/// if the menu was built for any other holder.
		/// </summary>
		internal new TestPlanTreeItemHolder Owner => (TestPlanTreeItemHolder)base.Owner;

		protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;

		/// <summary>
		/// The lambda leaves it to CheckGetReportInfo to decide when the reporting information for
		/// this menu is built.
		/// </summary>
		protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ReportingTestPlanTreeItemPopupMenusInformation(this));

		/// <summary>
		/// These read-only accessors expose five of the items to code outside the menu.
		/// </summary>
		public BarButtonItem editTestPlanToolStripMenuItem => _editTestPlanToolStripMenuItem;

		public BarButtonItem startNewTestRunToolStripMenuItem => _startNewTestRunToolStripMenuItem;

		public BarButtonItem copyToolStripMenuItem => _copyToolStripMenuItem;
		
		public BarButtonItem cutToolStripMenuItem => _cutToolStripMenuItem;
		
		public BarButtonItem deleteToolStripMenuItem => _deleteToolStripMenuItem;

		protected override void CreateMenuItems()
		{
			AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit,
				editTestPlanToolStripMenuItem_Click, out _editTestPlanToolStripMenuItem));

			AddItem(CreateButton(PopupMenuResources.SR_AddTestCases, PopupMenuResources.Img_AddTestCases,
				addTestUnitsAndTestCasesToolStripMenuItem_Click, out _addTestUnitsAndTestCasesToolStripMenuItem)).BeginGroup = true;

			AddItem(CreateButton(PopupMenuResources.SR_StartTestRun, PopupMenuResources.Img_StartTestRun,
				startNewTestRunToolStripMenuItem_Click, out _startNewTestRunToolStripMenuItem));

			// cut
			AddItem(CreateButton(PopupMenuResources.SR_Cut, null,
				cutToolStripMenuItem_Click, out _cutToolStripMenuItem)).BeginGroup = true;

			// copy
			AddItem(CreateButton(PopupMenuResources.SR_Copy, null,
				copyToolStripMenuItem_Click, out _copyToolStripMenuItem));

			// remove
			AddItem(CreateButton(PopupMenuResources.SR_Delete, null,
				deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem));

			// move up
			AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp,
				moveUpToolStripMenuItem_Click, out _moveUpToolStripMenuItem)).BeginGroup = true;

			// move down
			AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown,
				moveDownToolStripMenuItem_Click, out _moveDownToolStripMenuItem));

			// reporting
			AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;

			// refresh all
			AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll,
				refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;

			// The submenu is added to the popup before its children are added to it.
			AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));

			// copy as new
			_moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyAsNewTestPlan, null,
				copyAsNewToolStripMenuItem_Click, out _copyAsNewToolStripMenuItem));

			// archive
			_moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_Archive, PopupMenuResources.Img_Archive,
				archiveToolStripMenuItem_Click, out _archiveToolStripMenuItem));
			
			// sync comments from bug tracker
			_moreToolStripMenuItem.AddItem(CreateButton(
				PopupMenuResources.SR_SyncCommentsFromBugTracker, PopupMenuResources.Img_SyncCommentsFromBugTracker,
				syncCommentsFromBugTrackerToolStripMenuItem_Click, out _syncCommentsFromBugTrackerToolStripMenuItem)).BeginGroup = true;

			// show last comment sync result
			_moreToolStripMenuItem.AddItem(CreateButton(
				PopupMenuResources.SR_ShowLastCommentSyncResultFromBugTracker, null,
				showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click, out _showLastCommentSyncResultFromBugTrackerToolStripMenuItem));
		}

		internal override void UpdateUI()
		{
			base.UpdateUI();

			// A new controller is built on every update, so each check reflects the current
			// project and its current user at the time the menu is refreshed.
			TestPlanUserActionsController testPlanUserActionsController = new TestPlanUserActionsController(AppHost.MainHost.Current.CurrentProject, AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser);

			_startNewTestRunToolStripMenuItem.Enabled = testPlanUserActionsController.CanStartNewTestRunOnTestPlan(Owner.Item);

			_addTestUnitsAndTestCasesToolStripMenuItem.Enabled = testPlanUserActionsController.CanAddTestUnitsAndTestCasesToTestPlan(Owner.Item);

			_deleteToolStripMenuItem.Enabled = testPlanUserActionsController.CanDeleteTestPlan(Owner.Item);
			_copyToolStripMenuItem.Enabled = testPlanUserActionsController.CanCopyTestPlan(Owner.Item);
			_cutToolStripMenuItem.Enabled = testPlanUserActionsController.CanCutTestPlan(Owner.Item);
			_editTestPlanToolStripMenuItem.Enabled = testPlanUserActionsController.CanEditTestPlan(Owner.Item);
			_archiveToolStripMenuItem.Enabled = testPlanUserActionsController.CanArchiveTestPlan(Owner.Item);
			_copyAsNewToolStripMenuItem.Enabled = testPlanUserActionsController.CanCopyAsNewTestPlan(Owner.Item);

			// Move up and down come from the base class's position checks, not from the
			// controller.
			_moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
			_moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;

			// The bug-tracker items are hidden, not just disabled, when the controller does not
			// allow them.
			_showLastCommentSyncResultFromBugTrackerToolStripMenuItem.SetVisible(testPlanUserActionsController.CanShowLastCommentImportResultsFromBugTracker(Owner.Item));
			_syncCommentsFromBugTrackerToolStripMenuItem.SetVisible(testPlanUserActionsController.CanImportCommentsFromBugTracker(Owner.Item));
		}

		void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			DeleteItem();
		}

		void editTestPlanToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Node and tree view are captured before the dialog opens so that reselection
			// afterwards uses the same node.
			TreeListNode treeListNode = Owner.ConnectedNode;
			var treeView = Owner.TreeView;
			var testPlanTreeItemHolder = (TestPlanTreeItemHolder)treeListNode.Tag;

			// The lock on the test plan is held for the whole dialog and the save, and is released
			// when the using block ends, even if an exception is thrown.
			using (AppHost.MainHost.Current.CurrentProject.LockManager.Lock(testPlanTreeItemHolder.Item))
			{
				using (TestPlanEditForm f = new TestPlanEditForm())
				{
					// The form receives the live item object, so its edits change the item
					// directly.
					f.TestPlan = testPlanTreeItemHolder.Item;
					// The name is recorded before the dialog so a rename can be detected
					// afterwards.
					string oldName = testPlanTreeItemHolder.Item.Name;

					if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
					{
						testPlanTreeItemHolder.Item.Store();
						// The node text is refreshed and the siblings re-sorted only when the name
						// changed; other edits are only stored.
						if (testPlanTreeItemHolder.Item.Name != oldName)
						{
							testPlanTreeItemHolder.UpdateToNode();
							testPlanTreeItemHolder.Parent.SortChildren();
						}
						// Reselects the edited node and tells the main tree, so views tied to the
						// selection pick up the saved changes.
						treeView.SelectOneNodeIntelligent(treeListNode);
						AppHost.MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
					else
					{
						// On cancel, Reload throws away whatever the form changed on the shared
						// item.
						testPlanTreeItemHolder.Item.Reload();
					}
				}
			}
		}

		void startNewTestRunToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			EditHelper.DoStartNewTestRun(Owner);
		}

		void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			AppHost.MainHost.Current.MainForm.MainTree.RefreshAll();
		}

		void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The second argument true marks a copy, while the cut handler passes false.
			SybeNixClipboardBase.PutOnClipboard(Owner.Item, true);
		}

		void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// After the move, the node numbering is updated so the displayed order numbers match
			// the new position.
			Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Down);
			Owner.IntelligentUpdateNodeNumbering();
		}

		void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Up);
			Owner.IntelligentUpdateNodeNumbering();
		}

		void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			SybeNixClipboardBase.PutOnClipboard(Owner.Item, false);
		}

		void addTestUnitsAndTestCasesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			EditHelper.AddTestCasesToTestPlan(Owner);
		}

		void archiveToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The controller is built for the item's own project, not taken from AppHost.
			TestPlanController ctrl = new TestPlanController(Owner.Item.Project);

			// A plan already in an archive cannot be archived again; the user gets a warning and
			// nothing changes.
			if (ctrl.IsInArchive(Owner.Item))
			{
				MyMessageBox.Show(new MyMessageBoxInformation
				{
					Owner = GetSomeControl(),
					Text = SybeNix.Main.Properties.Resources.SR_CannotArchiveAgain,
					Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
					Buttons = MessageBoxButtons.OK,
					Icon = MessageBoxIcon.Exclamation
				});
				return;
			}

			using (ArchiveTestContainerOrTestPlanWizardForm wizardForm = new ArchiveTestContainerOrTestPlanWizardForm())
			{
				wizardForm.Initialize(Owner.Item);
				// If the wizard is cancelled, the method returns and the tree is left unchanged.
				if (wizardForm.ShowDialog(AppHost.MainHost.Current.MainForm) != DialogResult.OK)
					return;

				using (new WaitCursor(GetSomeControl()))
				{
					// The node and its parent are captured before removal, because removing the
					// node detaches it from its parent.
					TreeListNode originalNode = Owner.ConnectedNode;
					TreeListNode parentOriginalNode = originalNode.ParentNode;

					// The parent is selected before the node is removed, so the selection never
					// points at a removed node.
					parentOriginalNode.TreeList.Selection.Clear();
					parentOriginalNode.Selected = true;
					originalNode.RemoveNode(parentOriginalNode.TreeList);

					// Selects the archive chosen in the wizard and takes the first node returned,
					// which assumes the archive has at least one node in the tree.
					TreeListNode archiveNode = ((CoreMainTreeControlNew)parentOriginalNode.TreeList).SelectOneObjectIntelligent(wizardForm.Archive)[0];

					// Collapsing it, clearing its children and adding a dummy node makes the
					// archive rebuild its content on the next expand, so the newly archived plan
					// shows up.
					archiveNode.Expanded = false;
					archiveNode.Nodes.Clear();
					((CoreMainTreeControlNew)archiveNode.TreeList).CheckAddDummyNode(archiveNode);

					TreeItemHolderBase archiveItemHolder = (TreeItemHolderBase)archiveNode.Tag;
					// Expanding through the holder's node triggers that rebuild right away.
					archiveItemHolder.ConnectedNode.Expanded = true;

					((CoreMainTreeControlNew)parentOriginalNode.TreeList).SelectOneObjectIntelligent(Owner.Item, new MyTreeListNodeList(parentOriginalNode.TreeList) { archiveItemHolder.ConnectedNode });
					UpdateUI();
				}
			}
		}

		void copyAsNewToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (CopyNewTestContainerOrTestPlanWizardForm wizardForm = new CopyNewTestContainerOrTestPlanWizardForm())
			{
				wizardForm.ElementToCopy = Owner.Item;
				if (wizardForm.ShowDialog(AppHost.MainHost.Current.MainForm) != DialogResult.OK)
					return;

				using (new WaitCursor(GetSomeControl()))
				{
					// The tree view is cast through object to reach the extended tree control's
					// selection method.
					var nodes = ((CoreMainTreeControlNew)(object)Owner.TreeView).SelectOneObjectIntelligent(wizardForm.ParentItem);
					// If the wizard's parent item has no node in the tree (a copy to the top level),
					// the test plans root node is used as the parent.
					TreeItemHolderBase parentTreeItemHolder = (TreeItemHolderBase)((nodes != null && nodes.Count > 0) ? nodes[0] : Owner.TreeView.GetTestPlansRootNode()).Tag;
					// Collapsing and expanding again after filling in the placeholder forces the
					// parent to load its children, so the new copy appears.
					parentTreeItemHolder.PopulateChildNodesWithDynamicPlaceholder();
					parentTreeItemHolder.ConnectedNode.Expanded = false;
					parentTreeItemHolder.ConnectedNode.Expanded = true;
					UpdateUI();
				}
			}
		}

		void syncCommentsFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// UpdateUI runs after the sync because the visibility of the sync and last-result
			// items may depend on its outcome.
			BugTrackerEditHelper.SyncCommentsFromBugTracker(Owner.TreeView, Owner.Item);
			UpdateUI();
		}

		void showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// UpdateUI runs here too, since showing the last sync result can also change which
			// bug-tracker items are visible.
			BugTrackerEditHelper.ShowLastCommentSyncResultFromBugTracker(Owner.TreeView, Owner.Item);
			UpdateUI();
		}
	}
}
