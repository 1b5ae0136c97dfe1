/*
 * Builds the right-click menu for a test run node in the left tree and runs its actions against
 * the run that the owning tree item holds. UpdateUI creates a TestRunUserActionsController from
 * the current project, the current user and the run, and enables or disables the continue, finish,
 * delete, edit and clone items from its answers. Edit and finish take a project lock on the run
 * before changing and storing it, then update the node. Continue picks the next planned test case
 * variant and opens the perform-tests wizard without blocking; when the wizard closes, it
 * refreshes and reselects the node.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZetaAsync;
using SybeNix.Main.Code;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Code.DialogHelper;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.TestRun;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Main.UI.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
	public class TestRunTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
	{
		#region Designer

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem editTestRunToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		public System.Windows.Forms.ToolStripMenuItem continueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem finishToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRunTreeContextMenuStrip));
			editTestRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			continueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			finishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			this.SuspendLayout();

			resources.ApplyResources(editTestRunToolStripMenuItem, "editTestRunToolStripMenuItem");
			editTestRunToolStripMenuItem.Name = "editTestRunToolStripMenuItem";
			editTestRunToolStripMenuItem.Click += new System.EventHandler(editTestRunToolStripMenuItem_Click);

			resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Click += new System.EventHandler(deleteToolStripMenuItem_Click);

			toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

			resources.ApplyResources(refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
			refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
			refreshAllToolStripMenuItem.Click += new System.EventHandler(refreshAllToolStripMenuItem_Click);

			toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");

			resources.ApplyResources(continueToolStripMenuItem, "continueToolStripMenuItem");
			continueToolStripMenuItem.Name = "continueToolStripMenuItem";
			continueToolStripMenuItem.Click += new System.EventHandler(continueToolStripMenuItem_Click);

			toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

			resources.ApplyResources(reportingToolStripMenuItem, "reportingToolStripMenuItem");
			reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";

			resources.ApplyResources(finishToolStripMenuItem, "finishToolStripMenuItem");
			finishToolStripMenuItem.Name = "finishToolStripMenuItem";
			finishToolStripMenuItem.Click += new System.EventHandler(finishToolStripMenuItem_Click);

			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

			moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cloneToolStripMenuItem });
			moreToolStripMenuItem.Name = "moreToolStripMenuItem";
			resources.ApplyResources(moreToolStripMenuItem, "moreToolStripMenuItem");

			resources.ApplyResources(cloneToolStripMenuItem, "cloneToolStripMenuItem");
			cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
			cloneToolStripMenuItem.Click += new System.EventHandler(cloneToolStripMenuItem_Click);

			// TestRunTreeContextMenuStrip
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				continueToolStripMenuItem, 
				finishToolStripMenuItem,
				toolStripSeparator4,
				editTestRunToolStripMenuItem, 
				toolStripSeparator3,
				deleteToolStripMenuItem, 
				toolStripSeparator1,
				reportingToolStripMenuItem,
				toolStripSeparator2,
				refreshAllToolStripMenuItem,
				moreToolStripMenuItem});

			resources.ApplyResources(this, "$this");

			this.ResumeLayout(false);
		}

		#endregion

		#endregion
		
		/// <summary>
		/// The owner goes to the base class, and Owner casts it back to TestRunTreeItemHolder. Any
		/// other holder type makes the cast throw on first use.
		/// </summary>
		public TestRunTreeContextMenuStrip(TreeItemHolderBase owner) :
			base(owner)
		{
			InitializeComponent();
		}

		internal new TestRunTreeItemHolder Owner
		{
			get { return (TestRunTreeItemHolder)base.Owner; }
		}

		#region ReportInfo

		protected override ToolStripMenuItem ExtendedReportingMenuItem
		{
			get { return reportingToolStripMenuItem; }
		}

		/// <summary>
		/// The delegate gives CheckGetReportInfo a way to build the reporting information for this
		/// menu.
		/// </summary>
		protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
		{
			get
			{
				return CheckGetReportInfo(
					new CreateReportInfo(delegate
					{
						return new ReportingTestRunTreeItemContextMenuStripsInformation(this);
					}));
			}
		}

		#endregion

		#region UpdateUI

		/// <summary>
		/// A new controller is created on each call, so the enabled states match the run, the user
		/// and the project at that moment. The reporting and refresh items are not changed here.
		/// </summary>
		internal override void UpdateUI()
		{
			base.UpdateUI();

			var userActionsController =
				new TestRunUserActionsController(
					Host.Current.CurrentProject,
					Host.Current.CurrentProject.Settings.CurrentUser,
					Owner.Item);

			continueToolStripMenuItem.Enabled = userActionsController.CanContinueTestRun();
			finishToolStripMenuItem.Enabled = userActionsController.CanFinishTestRun();

			deleteToolStripMenuItem.Enabled = userActionsController.CanDeleteTestRun();

			editTestRunToolStripMenuItem.Enabled = userActionsController.CanEditTestRun();

			cloneToolStripMenuItem.Enabled = userActionsController.CanCloneTestRun();

		}

		#endregion

		#region Edit / Create Methods

		private void editTestRunToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode connectedNode = Owner.ConnectedNode;
			TestRunTreeItemHolder testRunTreeItemHolder = Owner;
			// The lock covers the whole dialog and the store. The using block releases it even if
			// the dialog or Store throws.
			using (Host.Current.CurrentProject.LockManager.Lock(testRunTreeItemHolder.Item))
			{
				using (var form = new TestRunEditForm())
				{
					form.TestRun = testRunTreeItemHolder.Item;
					// The form edits the run in place. The old title is captured first so a rename
					// can be detected, and a cancel reloads the run to discard the in-memory
					// edits.
					string oldTitle = testRunTreeItemHolder.Item.TitleIntelligent;
					if (form.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
					{
						testRunTreeItemHolder.Item.Store();

						// The node text and the sibling order are refreshed only after a rename,
						// because an unchanged title needs neither step.
						if (testRunTreeItemHolder.Item.TitleIntelligent != oldTitle)
						{
							testRunTreeItemHolder.UpdateToNode(AsynchronousMode.AsyncAndReuse);
							testRunTreeItemHolder.Parent.SortChildren();
						}

						Owner.TreeView.SelectOneNodeIntelligent(connectedNode);
						Host.Current.MainForm.MainTree.NotifySelectionChanged();
					}
					else
					{
						testRunTreeItemHolder.Item.Reload();
					}
				}
			}
		}

		#endregion

		#region Common Action Methods

		private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Host.Current.MainForm.MainTree.RefreshAll();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The parent is read before the deletion so it can still be checked afterwards. If the
			// deletion leaves it with zero child nodes, the empty parent node is removed with
			// RemoveOnly.
			var parent = Owner.Parent;
			DeleteItem();

			if (parent.ConnectedNode.Nodes.Count <= 0)
			{
				parent.RemoveOnly();
			}
		}

		#endregion

		#region Continue / finish

		private void continueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var testRun = Owner.Item;

			// A run without planned test cases stops here with a warning, before any variant
			// lookup.
			if (testRun.GetAllPlannedTestCases().Count <= 0)
			{
				throw new MessageBoxException(
					this,
					Resources.PerformTestsWizardForm_PerformTests_The_test_run_contains_no_test_cases_,
					MessageBoxIcon.Warning);
			}

			PlannedTestCaseVariant variantNext =
				testRun.LastPerformedPlannedTestCaseVariant;

			// If no variant has been performed yet, the run starts at its first planned variant.
			// Otherwise it moves to the variant after the last performed one, using
			// GetNextWithWrap.
			variantNext = DBObjectBase.IsNullOrEmpty(variantNext) ?
				TestRunManager.GetFirstPlannedTestCaseVariant(
					testRun, null) :
				PlannedTestCaseVariantController.GetNextWithWrap(
				    variantNext,
				    null);

			// Either lookup can yield null, and continuing is then refused with a warning.
			if (variantNext == null)
				throw
					new MessageBoxException(
						this,
						Resources.TestRunTreeContextMenuStrip_continueToolStripMenuItem_Click_No_test_case_to_test_can_be_determined_,
						MessageBoxIcon.Warning);

			// The wizard is non-modal, so PerformTests returns while the form stays open. The tree
			// work is done in the FormClosing handler instead.
			var directShowInput = new DefaultNonModalShowInput();

			// der Benutzer hat das Formular geschlossen => Baum refreshen, ...
			directShowInput.FormClosing += delegate
			{
				Host.Current.MainForm.MainTree.RefreshNodeAndChildren(
					Host.Current.ThreadPoolManager,
					Owner.ConnectedNode, AsynchronousMode.AsyncAndReuse);

				// The first selected node is remembered before reselecting. NotifySelectionChanged
				// is raised only if that node is still selected afterwards.
				TreeListNodes selectedNodes = Owner.TreeView.SelectedNodes;
				TreeListNode oldSelectedNode =
					selectedNodes.Count > 0 ? selectedNodes[0] : null;
				Owner.TreeView.SelectOneNodeIntelligent(Owner.ConnectedNode);

				if (oldSelectedNode != null && oldSelectedNode.Selected)
				{
					Host.Current.MainForm.MainTree.NotifySelectionChanged();
				}
			};

			PerformTestsWizardForm.PerformTests(
				directShowInput,
				testRun, Owner.TestRunHolder, null, null);
		}

		private void finishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Button2 (No) is the default, so pressing Enter does not finish the run.
			if (
				MessageBox.Show(
					Form.ActiveForm,
					Resources.SR_TestRunTreeContextMenuStrip_finishToolStripMenuItemClick_SelectedTestRun,
					"SybeNix",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				var treeItem = Owner;
				TestRun testRun = treeItem.Item;

				using (Host.Current.CurrentProject.LockManager.Lock(testRun))
				{
					// The state, the finish time (local clock) and the store all happen under the
					// lock. The node is then updated so it shows the finished state.
					testRun.State = TestRunState.Finished;
					testRun.DateFinished = DateTime.Now;
					testRun.Store();
					treeItem.UpdateToNode(AsynchronousMode.AsyncAndReuse);
				}
			}
		}

		#endregion

		private void cloneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditHelper.DoCloneTestRun(Owner);
		}
	}
}
