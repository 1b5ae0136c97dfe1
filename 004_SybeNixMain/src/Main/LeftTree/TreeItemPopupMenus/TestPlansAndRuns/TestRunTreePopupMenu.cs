/*
 * Builds and runs the context menu for a test run node in the left tree, acting on the owning
 * holder's test run (Owner.Item). CreateMenuItems creates each button and stores it in a field
 * through an out parameter. UpdateUI then asks a TestRunUserActionsController, built for the
 * current project and user, which buttons to enable or show. UpdateUI therefore needs
 * CreateMenuItems to have run first. Editing and finishing hold a lock from the project's
 * LockManager while they change and store the run, continuing opens a non-modal test session whose
 * closing refreshes the node, and the bug tracker handlers call UpdateUI again afterwards.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.BugTracker.ImportOfCommentsIntoTestRuns;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestRun;
using SybeNix.Main.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
	public class TestRunTreePopupMenu : TreeItemHolderBasePopupMenu
	{
		#region Construction
		public TestRunTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
			: base(manager, owner)
		{
		}
		#endregion

		#region Getters
		/// <summary>
		/// Hides the base Owner with a cast, so a menu built for a holder that is not a
		/// TestRunTreeItemHolder throws InvalidCastException on first access.
		/// </summary>
		internal new TestRunTreeItemHolder Owner => (TestRunTreeItemHolder) base.Owner;
		#endregion

		#region The Menu
		#region Fields
		/// <summary>
		/// Each button field stays null until CreateMenuItems assigns it through the out argument
		/// of CreateButton or CreateSubItem.
		/// </summary>
		private BarButtonItem _cloneToolStripMenuItem;
		private BarButtonItem _continueToolStripMenuItem;
		private BarButtonItem _deleteToolStripMenuItem;
		private BarButtonItem _editTestRunToolStripMenuItem;
		private BarButtonItem _finishToolStripMenuItem;
		private BarSubItem _moreToolStripMenuItem;
		private BarButtonItem _syncCommentsFromBugTrackerToolStripMenuItem;
		private BarButtonItem _showLastCommentSyncResultFromBugTrackerToolStripMenuItem;

		private BarButtonItem _refreshAllToolStripMenuItem;
		private BarSubItem _reportingToolStripMenuItem;
		#endregion
		#region Getters
		protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;
		protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ReportingTestRunTreeItemPopupMenusInformation(this));

		/// <summary>
		/// Only these four buttons are exposed publicly, read-only; the other items stay private.
		/// </summary>
		public BarButtonItem editTestRunToolStripMenuItem => _editTestRunToolStripMenuItem;
		public BarButtonItem deleteToolStripMenuItem => _deleteToolStripMenuItem;
		public BarButtonItem finishToolStripMenuItem => _finishToolStripMenuItem;
		public BarButtonItem continueToolStripMenuItem => _continueToolStripMenuItem;
		#endregion
		#region Create the menu
		protected override void CreateMenuItems()
		{
			// AddItem returns the added entry, so the following calls can set BeginGroup inline
			// and put a separator before that entry.
			AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editTestRunToolStripMenuItem_Click, out _editTestRunToolStripMenuItem));

			AddItem(CreateButton(PopupMenuResources.SR_ContinueTestRun, PopupMenuResources.Img_ContinueTestRun, continueToolStripMenuItem_Click, out _continueToolStripMenuItem))
			        .BeginGroup = true;
			AddItem(CreateButton(PopupMenuResources.SR_FinishTestRun, PopupMenuResources.Img_FinishTestRun, finishToolStripMenuItem_Click, out _finishToolStripMenuItem));

			AddItem(CreateButton(PopupMenuResources.SR_Delete, null, deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem))
			        .BeginGroup = true;

			// The reporting submenu gets no click handler; it is created empty here and handed to
			// the base class through ExtendedReportingMenuItem.
			AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem))
				.BeginGroup = true;

			AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem))
				.BeginGroup = true;

			// Clone and the two bug tracker entries are added to the More submenu instead of the
			// top-level menu.
			AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));
			_moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyAsNewTestRun, null, cloneToolStripMenuItem_Click, out _cloneToolStripMenuItem));
			_moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncCommentsFromBugTracker, PopupMenuResources.Img_SyncCommentsFromBugTracker, syncCommentsFromBugTrackerToolStripMenuItem_Click, out _syncCommentsFromBugTrackerToolStripMenuItem))
				.BeginGroup = true;
			_moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLastCommentSyncResultFromBugTracker, null, showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click, out _showLastCommentSyncResultFromBugTrackerToolStripMenuItem));
		}
		#endregion
		#region Update
		internal override void UpdateUI()
		{
			// The base update runs before the test run checks here; the template menu calls it
			// last instead.
			base.UpdateUI();

			// A new controller is built on every update, so each check reflects the project's
			// current user at the time the menu is updated.
			var ctrl = new TestRunUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
			_continueToolStripMenuItem.Enabled = ctrl.CanContinueTestRun(Owner.Item);
			_finishToolStripMenuItem.Enabled = ctrl.CanFinishTestRun(Owner.Item);
			// Delete and edit checks take no test run, so their result does not depend on which
			// run was clicked.
			_deleteToolStripMenuItem.Enabled = ctrl.CanDeleteTestRun();
			_editTestRunToolStripMenuItem.Enabled = ctrl.CanEditTestRun();
			_cloneToolStripMenuItem.Enabled = ctrl.CanCloneTestRun(Owner.Item);
			// The comment sync entries are hidden rather than disabled when the controller refuses
			// them.
			_showLastCommentSyncResultFromBugTrackerToolStripMenuItem.SetVisible(ctrl.CanShowLastCommentImportResultsFromBugTracker(Owner.Item));
			_syncCommentsFromBugTrackerToolStripMenuItem.SetVisible(ctrl.CanImportCommentsFromBugTracker(Owner.Item));
		}
		#endregion
		#region Event Handling

		/// <summary>
		/// The form edits the test run object in place. On OK the run is stored, and on cancel it
		/// is reloaded to drop those edits.
		/// </summary>
		private void editTestRunToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			var node = Owner.ConnectedNode;
			var testRunHolder = Owner;
			// The lock is held for the whole dialog and released by the using block on OK, on
			// cancel or on an exception.
			using (MainHost.Current.CurrentProject.LockManager.Lock(testRunHolder.Item))
			{
			    using (var form = new TestRunEditForm { TestRun = testRunHolder.Item })
			    {
			        // The title is read before the dialog because the form changes the same
			        // object, so comparing afterwards detects a rename.
			        var oldTitle = testRunHolder.Item.TitleIntelligent;
			        if (form.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
			        {
			            testRunHolder.Item.Store();
			            // if title is different --> update title of node
			            if (testRunHolder.Item.TitleIntelligent != oldTitle)
			            {
			                testRunHolder.UpdateToNode();
			                // Re-sorting the siblings can move the node, so the node captured at
			                // the start is selected again below.
			                testRunHolder.Parent.SortChildren();
			            }
			            Owner.TreeView.SelectOneNodeIntelligent(node);
			            MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
			        }
			        else
			        {
			            testRunHolder.Item.Reload();
			        }
			    }
			}
		}

		private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.MainForm.MainTree.RefreshAll();
		}

		private void syncCommentsFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			BugTrackerEditHelper.SyncCommentsFromBugTracker(Owner.TreeView, Owner.Item);
			// Runs UpdateUI again so the visibility of the sync entries follows the run's new
			// import state.
			UpdateUI();
		}

		private void showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			BugTrackerEditHelper.ShowLastCommentSyncResultFromBugTracker(Owner.TreeView, Owner.Item);
			UpdateUI();
		}

		private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The parent holder is read before DeleteItem so it is still at hand afterwards. If
			// the parent held one run, its node has 0 children after deletion and is removed. If
			// it held two, one child remains and the parent stays.
			var plannedTestUnitHolderParentParent = Owner.Parent;
			DeleteItem();

			// manually remove created parent node
			if (plannedTestUnitHolderParentParent.ConnectedNode.Nodes.Count <= 0)
			{
				plannedTestUnitHolderParentParent.RemoveOnly();
			}
		}

		private void continueToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			var testRun = Owner.Item;
			// A run without planned test cases stops here with a message box instead of opening
			// the test session.
			if (testRun.GetAllPlannedTestCases().Count <= 0)
			{
				throw new MessageBoxException(GetSomeControl(), Resources.PerformTestsWizardForm_PerformTests_The_test_run_contains_no_test_cases_, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			// either get the last tested or get the first one from the test run
			PlannedTestCaseVariant nextVariant = testRun.LastPerformedPlannedTestCaseVariant;
			// With no last performed variant, the run's first variant is used. Otherwise the one
			// after the last performed variant is used, as GetNextWithWrap picks it.
			nextVariant = nextVariant.IsNullOrEmpty()
							 ? TestRunManager.GetFirstPlannedTestCaseVariant(testRun, null)
							 : PlannedTestCaseVariantController.GetNextWithWrap(nextVariant);
			if (nextVariant == null)
			{
				throw new MessageBoxException(GetSomeControl(), Resources.TestRunTreeContextMenuStrip_continueToolStripMenuItem_Click_No_test_case_to_test_can_be_determined_, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}

			// The input is non-modal, so the FormClosing handler runs when the user closes it, not
			// when PerformTests returns.
			var scheduler = new DefaultNonModalShowInput();
			scheduler.FormClosing += (_, __) =>
			{
				MainHost.Current.MainForm.MainTree.RefreshNodeAndChildren(Owner.ConnectedNode);

				// reset select second node since we may have changed the order of the node
				var selectedNodes = Owner.TreeView.SelectedNodes;
				// The first selected node is read after the refresh but before reselection. The
				// selection change is announced only if that node is still selected after
				// SelectOneNodeIntelligent.
				var oldSelected = selectedNodes.Count <= 0 ? null : selectedNodes[0];

				Owner.TreeView.SelectOneNodeIntelligent(Owner.ConnectedNode);

				// notify about changed selection always since testruntestperform might change caption of the test run
				// this text is visible for example in the status bar
				if (oldSelected != null && oldSelected.Selected)
				{
					MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
				}
			};
			TestRunHelper.PerformTests(scheduler, testRun, Owner.TestRunHolder);
		}

		private void finishToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
		    // Asks for confirmation with No as the default button, so pressing Enter does not
		    // finish the run. The caption carries the application's major version.
		    if (ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
				new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
				{
					Owner = System.Windows.Forms.Form.ActiveForm,
					Text = Resources.SR_TestRunTreeContextMenuStrip_finishToolStripMenuItemClick_SelectedTestRun,
					Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
					Buttons = System.Windows.Forms.MessageBoxButtons.YesNo,
					Icon = System.Windows.Forms.MessageBoxIcon.Question,
					DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2
				}
				.SetButtonText(System.Windows.Forms.DialogResult.Yes, Resources.SR_Finish)
				.SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_Cancel)
				)
				== System.Windows.Forms.DialogResult.Yes)
		    {
		        var testRunHolder = Owner;
		        var testRun = testRunHolder.Item;

		        // State, finish time (local DateTime.Now) and storage all happen under the lock,
		        // and the node text is updated before the lock is released.
		        using (MainHost.Current.CurrentProject.LockManager.Lock(testRun))
		        {
		            testRun.State = TestRunState.Finished;
		            testRun.DateFinished = DateTime.Now;
		            testRun.Store();
		            testRunHolder.UpdateToNode();
		        }
		    }
		}

		private void cloneToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Cloning is delegated entirely to EditHelper with the owning holder.
			EditHelper.DoCloneTestRun(Owner);
		}
		#endregion
		#endregion
	}
}
