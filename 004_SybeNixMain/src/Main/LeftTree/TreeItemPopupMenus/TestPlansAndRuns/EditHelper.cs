/*
 * Handles the tree popup-menu actions for test plans, test runs, test containers and planned test
 * cases: it creates, clones, starts and continues test runs, and it adds or edits containers,
 * plans and the test cases planned in them. New runs are filled either by a wizard or by a dialog
 * followed by a background worker. The worker passes the new run's holder to a ProgressChanged
 * handler, and that handler inserts the node into the tree through doAddTestRunToTree.
 * coreDoStartTestRun then locks the run and hands it to TestRunHelper.PerformTests. The non-modal
 * paths register a FormClosing handler that releases the LockGuard and reloads or stores the item
 * only once the unlock count reaches zero or below. Modal edits hold their lock and form in using
 * blocks, storing on OK and reloading on cancel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.Specialized.MessageBox;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Chaining;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases.Base;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick;
using SybeNix.Main.TestPlansAndRuns.TestContainers;
using SybeNix.Main.TestPlansAndRuns.TestPlans;
using SybeNix.Main.TestPlansAndRuns.TestRuns;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using Task=System.Threading.Tasks.Task;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Stateless static helper: each call reads the project from MainHost.Current.CurrentProject,
	/// and per-call state lives only in locals captured by delegates.
	/// </summary>
	internal static class EditHelper
	{
		/// <summary>
		/// Only a setting value of true selects the wizard; any other value takes the dialog path.
		/// </summary>
		internal static void DoStartNewTestRun(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
		{
			if (MainHost.Current.CurrentProject.Settings.CreateTestRunsWithWizard == true)
			{
				coreDoStartNewTestRunByWizard(testPlanExtendedTreeItemHolder);
			}
			else
			{
				coreDoStartNewTestRunByDialog(testPlanExtendedTreeItemHolder);
			}
		} // DoStartNewTestRun
		
		private static void coreDoStartNewTestRunByWizard(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
		{
			// The new run is bound to the plan before either form sees it, so the form can read
			// the plan's environments and test cases from it.
			TestRun testRun = MainHost.Current.CurrentProject.TestRunManager.CreateNewTestRun();
			testRun.TestPlan = (TestPlan)testPlanExtendedTreeItemHolder.Item;
	
			using (QueryTestRunStartParametersWizardForm form = new QueryTestRunStartParametersWizardForm())
			{
				// Captured by the creation callback and stays null unless the wizard reports a
				// successful creation.
				TreeListNode nodeTestRun = null;
				
				form.TestRun = testRun;
				// Invoked by the wizard after it has created the run; this puts the run's node
				// under the plan or the environment node and remembers that node for the start
				// call.
				form.AfterSuccessfulCreationAction = delegate(object _)
				{
					TestRunTreeItemHolder tihTestRun = new TestRunTreeItemHolder(testPlanExtendedTreeItemHolder.Context) {Item = testRun};
					nodeTestRun = doAddTestRunToTree(testPlanExtendedTreeItemHolder, tihTestRun);
				};
				
				// start new test run
				if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK &&
				    form.WantStartTestRun == true)
				{
					// Starting needs both OK and WantStartTestRun. The plan's TestRunHolder is
					// passed as the holder, and the node may be null here, in which case the
					// closing handler in coreDoStartTestRun skips the tree refresh.
					coreDoStartTestRun(testPlanExtendedTreeItemHolder.TestRunHolder, nodeTestRun, testRun);
				}
			}
		} // coreDoStartNewTestRunByWizard

		/// <summary>
		/// Asks for a title, an environment name and a clone mode, then enforces the one-active-run
		/// limit. It clones the run in a non-cancelable background worker, adds the copy to the
		/// tree and starts it at once.
		/// </summary>
		public static void DoCloneTestRun(TestRunTreeItemHolder testRunTreeItemHolder)
		{
			using (CloneTestRunForm form = new CloneTestRunForm())
			{
				form.Initialize(testRunTreeItemHolder.Item);
				DialogResult dr = form.ShowDialog(testRunTreeItemHolder.ObservableControl);
				if (dr == DialogResult.OK)
				{
					// Read values
					string title;
					string environment;
					TestRunCloneMode cloneMode;
					// All three values come from the dialog, and the environment is a name, not an
					// object; CloneTestRun receives it as text.
					form.ReadValues(out title, out environment, out cloneMode);

					// The limit applies to the environment the copy goes to, found by its name as
					// the clone finds it; an environment that does not exist yet has no runs.
					if (MainHost.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment == true &&
					    testRunTreeItemHolder.Item.TestPlan.TestEnvironments.FirstOrDefault(
					        e => string.Equals(e.Name, environment, StringComparison.OrdinalIgnoreCase))?.GetActiveTestRunCount() >= 1)
					{
						// Returning here creates nothing, because the clone only happens in the
						// worker below.
						NotifyOnlyOneActiveTestRunAllowed();
						return;
					}
					
					// Both locals are written inside the worker and progress delegates and read
					// after the progress block, so they link the background step to the start
					// call.
					TreeListNode nodeTestRun = null;
					TestRun originalTestRunWhenCreated = null;
					
					BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
					// The clone is created with state Planned. The worker does not touch the tree:
					// it passes the new holder as ReportProgress user state, and the
					// ProgressChanged handler does the tree work.
					parameters.Worker = delegate(object sender2, DoWorkEventArgs args2)
				   	{
				   		BackgroundWorkerLongProgress senderAsProgress = (BackgroundWorkerLongProgress) sender2;
				   		originalTestRunWhenCreated = TestRunCloneController.CloneTestRun(testRunTreeItemHolder.Item, cloneMode, title, environment, TestRunState.Planned);
				   		TestRunTreeItemHolder tihTestRun = new TestRunTreeItemHolder(testRunTreeItemHolder.Context) {Item = originalTestRunWhenCreated};
				   		senderAsProgress.ReportProgress(0, tihTestRun);
					};
				   	parameters.ProgressChanged += delegate(object s, ProgressChangedEventArgs a)
					{
				   		TestRunTreeItemHolder tihTestRun = (TestRunTreeItemHolder) a.UserState;
						TestPlanTreeItemHolder testPlanTreeItemHolder;
						// A run's node sits under an environment node when environments are shown,
						// or directly under the plan when they are hidden. So the plan holder is
						// either two levels up or one; any other parent shape makes the cast
						// throw.
						if (testRunTreeItemHolder.Parent is TestEnvironmentTreeItemHolder)
						{
				   			testPlanTreeItemHolder = (TestPlanTreeItemHolder) testRunTreeItemHolder.Parent.Parent;
						}
						else
						{
							testPlanTreeItemHolder = (TestPlanTreeItemHolder) testRunTreeItemHolder.Parent;	
						}					
				   		
				   		nodeTestRun = doAddTestRunToTree(testPlanTreeItemHolder, tihTestRun);
				   	};
				   	parameters.Text = Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun;
				   	// Not cancelable, so the worker either finishes or fails; no cancelled state
				   	// is left for the start call to handle.
				   	parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
					// The empty using body shows the progress GUI and disposes it. The code that
					// follows reads nodeTestRun, so it relies on the worker and its progress
					// report having finished when this block ends.
					using (new BackgroundWorkerLongProgressGui(parameters))
					{
					} // using
					
					// Unlike the new-run paths, this one starts with the holder stored in the new
					// node's Tag, not the plan's TestRunHolder.
					coreDoStartTestRun((TestRunTreeItemHolder) nodeTestRun.Tag, nodeTestRun, originalTestRunWhenCreated);
				}
			} // using
				
		} // DoCloneTestRun

		private static void coreDoStartNewTestRunByDialog(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
		{
			TestRun testRun = MainHost.Current.CurrentProject.TestRunManager.CreateNewTestRun();
			testRun.TestPlan = (TestPlan)testPlanExtendedTreeItemHolder.Item;
	
			DialogResult dr;
			PlannedTestCaseVariantValueCollectionCollection variantValues;
			using (QueryTestRunStartParametersForm form = new QueryTestRunStartParametersForm())
			{
				form.TestRun = testRun;

				// Result and variant values are read inside the using block because the form is
				// disposed at its end.
				dr = form.ShowDialog(MainHost.Current.MainForm);
				variantValues = form.SelectedVariantValues;
			}
	
			// On cancel nothing is stored or added to the tree.
			if (dr == DialogResult.OK)
			{
				// Check that this DB still has the old environment
				// (It may have been cloned, e.g. by another instance of the program)
				if (MainHost.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment == true &&
				    testRun.TestEnvironment.GetActiveTestRunCount() >= 1)
				{
					// The run was created in memory but not yet stored; Delete below discards it,
					// so no empty run remains.
					NotifyOnlyOneActiveTestRunAllowed();

					// Don't save new test run
					testRun.Delete();
				}
				else
				{
					// Save current test run in order to be able to first display the normal numbers and to fill the data tables
				  	testRun.Store();
					
				  	TreeListNode nodeTestRun = null;
					BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
					// Clear runs before FillTestRunFromTemplate so the fill starts from an empty
					// run, even though Store has just saved it.
					parameters.Worker = delegate(object sender2, DoWorkEventArgs args2)
					{
						BackgroundWorkerLongProgress senderAsProgress = (BackgroundWorkerLongProgress) sender2;
						testRun.Clear();
						TestRunController.FillTestRunFromTemplate(testRun, variantValues);
						TestRunTreeItemHolder tihTestRun = new TestRunTreeItemHolder(testPlanExtendedTreeItemHolder.Context) {Item = testRun};
						senderAsProgress.ReportProgress(0, tihTestRun);
					};
				 	parameters.ProgressChanged += delegate(object s, ProgressChangedEventArgs a)
				    {
				 		TestRunTreeItemHolder tihTestRun = (TestRunTreeItemHolder) a.UserState;
				 		// Runs from the progress report, not from the worker, so the tree is
				 		// changed outside the worker delegate.
				 		nodeTestRun = doAddTestRunToTree(testPlanExtendedTreeItemHolder, tihTestRun);
				    };
					parameters.Text = Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun;
					parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
				    using (new BackgroundWorkerLongProgressGui(parameters))
				    {
				    } // using

				    // The run is started even though its node is only known through the captured
				    // local.
				    coreDoStartTestRun(testPlanExtendedTreeItemHolder.TestRunHolder, nodeTestRun, testRun);
				}
			}
		} // coreDoStartNewTestRunByDialog
		
		/// <summary>
		/// Puts a run's node under one of two layouts and returns it. When the user hides
		/// environments and the project has at most one predefined environment, runs go directly
		/// under the plan; for example, with one environment and the setting true, the run goes
		/// under the plan, but with two environments it goes under an environment node. An existing
		/// node for the run is reused before a new one is added, then the parents are re-sorted and
		/// the run is selected.
		/// </summary>
		private static TreeListNode doAddTestRunToTree(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder, TestRunTreeItemHolder tih)
		{
			TreeListNode nodeTestRun;
			Project currentProject = MainHost.Current.CurrentProject;
			if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeHideEnvironmentIfOnlyOne == true &&
			    currentProject.TestEnvironmentManager.GetAllPredefinedEnvironments().Count <= 1)
			{
				nodeTestRun = ((CoreMainTreeControlNew) testPlanExtendedTreeItemHolder.ConnectedNode.TreeList).LocateNodeIntelligent(tih.Item, testPlanExtendedTreeItemHolder.ConnectedNode) ??
				              tih.AddToParentNode(testPlanExtendedTreeItemHolder.ConnectedNode);
				testPlanExtendedTreeItemHolder.SortChildren();
				testPlanExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(nodeTestRun);
			}
			else
			{
				// Finds or creates the environment node, so a run for an environment not yet shown
				// under this plan gets its parent node first.
				TreeListNode environmentNode = checkAddEnvironmentNode(testPlanExtendedTreeItemHolder.ConnectedNode, tih.Item.TestEnvironment);
				TestEnvironmentTreeItemHolder eTestEnvironmentLocatedOrCreated = (TestEnvironmentTreeItemHolder) environmentNode.Tag;

				// Casts the environment's TreeView through object to CoreMainTreeControlNew; this
				// throws if the view is another type.
				nodeTestRun = ((CoreMainTreeControlNew) (object) eTestEnvironmentLocatedOrCreated.TreeView).LocateNodeIntelligent(tih.Item, environmentNode) ??
				              tih.AddToParentNode(environmentNode);
				testPlanExtendedTreeItemHolder.SortChildren();
				// Both levels are re-sorted, because a new environment node changes the plan's
				// children and a new run changes the environment's children.
				eTestEnvironmentLocatedOrCreated.SortChildren();
				testPlanExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(nodeTestRun);
			}
			return nodeTestRun;
		} // doAddTestRunToTree
		
		/// <summary>
		/// Locks the run for as long as the test form is open and starts it through PerformTests.
		/// The lock is released only in the FormClosing handler, so the run stays locked while
		/// testing.
		/// </summary>
		private static void coreDoStartTestRun(TestRunTreeItemHolder testRunTreeItemHolder, TreeListNode node, TestRun testRun)
		{
			DefaultNonModalShowInput nmsiParam = new DefaultNonModalShowInput();
			LockGuard lg = MainHost.Current.CurrentProject.LockManager.Lock(testRun);
			nmsiParam.FormClosing += delegate(object a, CancelEventArgs b)
		   	{
				// Unlock returns the remaining count. Reload and refresh happen only when it
				// reaches zero or below, meaning no other form still holds this run.
				if (lg.Unlock() <= 0)
				{
		    		if (node != null)
		    		{
		    			// The item is reloaded from the database before the refresh, so the node
		    			// shows the results the test form stored.
		    			node.Tag.As<TreeItemHolderBase>().Item.Reload();
		   				MainHost.Current.MainForm.MainTree.RefreshNodeAndChildren(node);
		   				
						ExtendedTreeListControl treeView = ((ExtendedTreeListControl) node.TreeList);
						MyTreeListNodeList selectedNodesCollection = treeView.SelectedNodes;
						// Remembers the first selected node before reselecting. Selection
						// listeners are notified explicitly only when that node is still selected
						// after SelectOneNodeIntelligent.
						TreeListNode oldActive = (selectedNodesCollection.Count > 0 ? selectedNodesCollection[0] : null);
						treeView.SelectOneNodeIntelligent(node);
						if (oldActive != null && oldActive.Selected == true)
							MainHost.Current.MainForm.MainTree.NotifySelectionChanged();					
		    		}
				}
		   	};	
	
			// Start test run, in background task if choosen
			TestRunHelper.PerformTests(nmsiParam, testRun, testRunTreeItemHolder);
		} // coreDoStartTestRun
		
		/// <summary>
		/// Returns the plan's child node for the given environment, matched by ID, or adds a new
		/// environment node. CheckRefreshDynamicChildren runs first so children loaded on demand
		/// exist before the search. For example, with environment ID 7 and children with IDs 3 and
		/// 7, the second child is returned.
		/// </summary>
		static TreeListNode checkAddEnvironmentNode(TreeListNode parentNode, TestEnvironment environment)
		{
			TestPlanTreeItemHolder testPlanExtendedTreeItemHolder = (TestPlanTreeItemHolder) parentNode.Tag;
			testPlanExtendedTreeItemHolder.CheckRefreshDynamicChildren();
		
			foreach (TreeListNode subNode in parentNode.Nodes)
			{
				// Children that are not environment holders give a null ID, which never equals an
				// int, so they are skipped.
				int? subId = (subNode.Tag as TestEnvironmentTreeItemHolder)?.Item.ID;
				int otherId = environment.ID;
				if (subId == otherId)
				{
					return subNode;
				}
			}
				
			return new TestEnvironmentTreeItemHolder(testPlanExtendedTreeItemHolder.Context) {Item = environment}.AddToParentNode(parentNode);
		} // checkAddEnvironmentNode
		
		/// <summary>
		/// Shows an OK-only message with a Hand icon; its caption carries the application's major
		/// version number.
		/// </summary>
		private static void NotifyOnlyOneActiveTestRunAllowed()
		{
		   	MyMessageBox.Show(new MyMessageBoxInformation
		  		{
		   				Owner    = MainHost.Current.MainForm,
		   				Text     = Resources.SR_TestEnvironmentStrip_OnlyOneActiveTestRunAllowed,
		   				Caption  = $"Contoso Test Management {AppVersionInfo.Version.Major}",
		   				Buttons  = MessageBoxButtons.OK,
		   				Icon     = MessageBoxIcon.Hand
		   		});
		} // NotifyOnlyOneActiveTestRunAllowed

		
		/// <summary>
		/// Opens a planned test case non-modally under a lock on the case itself. When the last
		/// lock holder closes, OK stores the case and updates its node, and any other result
		/// reloads it, which discards the edits.
		/// </summary>
		internal static void EditPlannedTestCase(PlannedTestCaseTreeItemHolder plannedTestCaseTreeItemHolder, PlannedTestCaseVariantTreeItemHolder variantToSelect = null)
		{
			TreeListNode node = plannedTestCaseTreeItemHolder.ConnectedNode;
			PlannedTestCaseTreeItemHolder tih = plannedTestCaseTreeItemHolder;
			
			DefaultNonModalShowInput nmsiParam = new DefaultNonModalShowInput();
			
			// Lock game
			LockGuard lg = MainHost.Current.CurrentProject.LockManager.Lock(tih.Item);			
			nmsiParam.FormClosing += delegate(object s, CancelEventArgs a)
		   	{
		    	// try to unlock game permanently if no other form shows it
		    	if (lg.Unlock() <= 0)
		    	{
					// The sender is cast to Form to read its DialogResult, so this handler relies
					// on the edit form raising the event.
					if (((Form) s).DialogResult == DialogResult.OK)
					{
						// Save new values
						tih.Item.Store();
						tih.UpdateToNode();
						plannedTestCaseTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
					}
					else
					{
						// Reload test unit from database
						tih.Item.Reload();
					}

                }
		   	};
			// A case can be edited only in template context and only while its plan has no test
			// runs; for example, a template case in a plan that already has one run opens
			// read-only.
			bool isReadOnly = !tih.Item.IsTemplateContext || tih.Item.TestPlan.HasTestRuns == true;
			// The variant holder is optional; with none, a null variant is passed and the form
			// picks no variant.
			EditPlannedTestCase(nmsiParam, tih.Item, variantToSelect?.Item, isReadOnly);
		} // EditPlannedTestCase

		/// <summary>
		/// Resumes testing from a planned test case. Unlike editing, it locks the case's run, and
		/// it starts at the case's primary variant.
		/// </summary>
		internal static void ContinueTest(PlannedTestCaseTreeItemHolder plannedTestCaseTreeItemHolder)
		{
			PlannedTestCase plannedTestCase = plannedTestCaseTreeItemHolder.Item;
			TestRun testRun = plannedTestCase.TestRun;
			
			DefaultNonModalShowInput nmsiParam = new DefaultNonModalShowInput();

			// Lock game
			LockGuard lg = MainHost.Current.CurrentProject.LockManager.Lock(testRun);
			
			nmsiParam.FormClosing += delegate(object a, CancelEventArgs b)
		   	{
				if (lg.Unlock() <= 0)
				{
		   			// The refresh runs only when the last lock on the run is released, so forms
		   			// still open on the same run keep the tree unchanged.
		   			MainHost.Current.MainForm.MainTree.RefreshNodeAndChildren(plannedTestCaseTreeItemHolder.ConnectedNode);
					
					// TreeView may be null here, which the null-conditional calls allow; a missing
					// selection list counts as no previous selection.
					MyTreeListNodeList selectedNodesCollection = plannedTestCaseTreeItemHolder.TreeView?.SelectedNodes;
					TreeListNode oldActive = (selectedNodesCollection == null || selectedNodesCollection.Count <= 0 ? null : selectedNodesCollection[0]);
					plannedTestCaseTreeItemHolder.TreeView?.SelectOneNodeIntelligent(plannedTestCaseTreeItemHolder.ConnectedNode);
					if (oldActive != null && oldActive.Selected == true)
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();					
				}
		   	};	

			// Start test run, in background task if choosen
			TestRunHelper.PerformTests(nmsiParam, testRun, plannedTestCaseTreeItemHolder.TestRunHolder, plannedTestCase.PrimaryVariant);			
		} // ContinueTest
	
		/// <summary>
		/// Creates a test container under the owner. The owner's item becomes the parent only when
		/// it is a container; otherwise Parent is null. The simple dialog asks only for a title,
		/// and the full edit form sets all fields.
		/// </summary>
		public static void AddNewTestContainer(TreeItemHolderBasePopupMenu cms)
		{
			bool bOK = false;
			
			// Create new TestContainer as a template
			TestContainer testContainer = MainHost.Current.CurrentProject.TestContainerManager.CreateNewTestContainer();
			testContainer.Parent = cms.Owner.Item as TestContainer;
			if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable == true)
			{
				using (QueryNameForm form = new QueryNameForm())
				{
					form.Value = testContainer.Title;
					form.Text = Resources.SR_CreateNewTestContainerText;
					form.Label = Resources.SR_CreateNewTestContainerLabel;
					if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						// Take entered values
						testContainer.Title = form.Value;
						
						bOK = true;
					}
				}
			}
			else
			{
				// Display the Modal form
	   			using (TestContainerEditForm form = new TestContainerEditForm())
	   			{
					form.TestContainer = testContainer;
					if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						bOK = true;
					}
	   			} // using
			} // else
			
			// On cancel the new container is never stored, so nothing remains in the database or
			// the tree.
			if (bOK == true)
			{
				// Collapsing and re-expanding leaves the owner node expanded before the new child
				// is added.
				cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;
				
				// Set correct position of new test container
				testContainer.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestContainer));	
				
		   		// Create in new tree
				testContainer.Store();
	   			TreeListNode newNodeTestContainer = (new TestContainerTreeItemHolder(cms.Owner.Context){Item = testContainer}.AddToParentNode(cms.Owner.ConnectedNode));
	   			// The state image is updated through the thread pool manager.
	   			newNodeTestContainer.Tag.As<TreeItemHolderBase>().UpdateNodeStateImage(MainHost.Current.ThreadPoolManager);
	   			
				// Sort nodes
				cms.Owner.SortChildren();				
	   			
	   			// Select new node in tree (maybe it has been sorted)
				cms.Owner.TreeView.SelectOneNodeIntelligent(newNodeTestContainer);
				MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
			} // if OK
		} // AddNewTestContainer

		/// <summary>
		/// Edits a container modally while its lock is held for the whole using block. On OK it
		/// stores the container and, if the package flag changed, pushes the flag to child
		/// containers. It re-sorts the parent only when the displayed title changed.
		/// </summary>
		public static void EditTestContainer(TestContainerTreePopupMenu cms)
		{
			TreeListNode node = cms.Owner.ConnectedNode;
			ExtendedTreeListControl treeView = cms.Owner.TreeView;
			TestContainerTreeItemHolder ttih = cms.Owner;		
			
			using (MainHost.Current.CurrentProject.LockManager.Lock(ttih.Item))
			{
				using (TestContainerEditForm form = new TestContainerEditForm())
				{
					// Send data to GUI
					form.TestContainer = ttih.Item;
					// Captured before the dialog because the form edits the item, so the
					// comparison after OK needs the old value.
					string oldTitleIntelligent = ttih.Item.TitleIntelligent;
				
					// Display the Modal form
					if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						// Save new values
						ttih.Item.Store();
						if (form.PackageChanged == true)
						{
							TestContainerController.PropagateTestPackageFlagToChildTestContainers(ttih.Item);
						}
						if (ttih.Item.TitleIntelligent != oldTitleIntelligent)
						{
							ttih.UpdateToNode();
							ttih.Parent.SortChildren();
						}
						treeView.SelectOneNodeIntelligent(node);
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
					else
					{
						// user has canceled the dialog => Undo all changes made on the object

						// Reload test unit from database
						ttih.Item.Reload();
					}
				} // using
		    } // using
		} // EditTestContainer
		
	   	/// <summary>
	   	/// Adds test units and cases to the plan held by tih; tih.Item must be a TestPlan or the
	   	/// cast throws. Variants are not offered for selection, but the chosen variant values are
	   	/// passed to the fill.
	   	/// </summary>
	   	public static void AddTestCasesToTestPlan(TreeItemHolderBase tih)
		{
			// Create and show selection list
			ITree<TestUnitOrCaseOrVariantHolder> selectedItems;
			TestCaseVariantValueCollectionCollection selectedVariantValues;
		   	TestPlan testPlan = (TestPlan) tih.Item;
	   		DialogResult dr;
   			using (TestUnitSelectionForm form = new TestUnitSelectionForm())
   			{
   				form.DisplayTestCases = true;
   				form.DisplayTestCaseVariants = false;
   				form.MustHaveParentTestUnitForTestCase = true; // no free floating test cases
   				dr = form.ShowDialog(MainHost.Current.MainForm);
	   			if (dr == DialogResult.OK)
				{
	   				selectedItems = form.SelectedItems;
		   			selectedVariantValues = form.SelectedVariantValues;
				}
	   			else
	   			{
	   				selectedItems = null;
	   				selectedVariantValues = null;
	   			}
   			} // using
		   	
		   	if (dr == DialogResult.OK)
		   	{
				FillTestRunWithTestUnitsAndTestCasesResult result = null;
		   		BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
		   	  	parameters.Worker = delegate(object a, DoWorkEventArgs b)
		   	   	{
		   	  		// result stays null if the fill returns none; then no message is shown, but
		   	  		// the tree is still refreshed below.
		   	  		result = testPlan.TemplateFillWithTestUnitsAndTestCases(selectedItems, selectedVariantValues);
		   	   	};
		   		parameters.Text = Resources.SR_TestTemplateTreeContextMenuStrip_addTestUnitsAndTestCasesToolStripMenuItemClick_Cases;
		   		parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
		   		using (new BackgroundWorkerLongProgressGui(parameters))
		   		{
		   		} // using
		   		
		   		if (result != null)
		   		{
		   			// SomeWereCopied false means the filter excluded everything. Otherwise,
		   			// SomeEmptyWereDeleted reports that only part was copied, and each outcome
		   			// gets its own message.
		   			if (result.SomeWereCopied == false)
		   			{
					   	// Notify user
					   	MyMessageBox.Show(new MyMessageBoxInformation
					  			{
					   				Owner    = MainHost.Current.MainForm,
					   				Text     = Resources.NotCopiedAllDueToFilter,
					   				Caption  = $"Contoso Test Management {AppVersionInfo.Version.Major}",
					   				Buttons  = MessageBoxButtons.OK,
					   				Icon     = MessageBoxIcon.Exclamation
					   			});
		   			}
		   			else
		   			{
                        if (result.SomeEmptyWereDeleted == true)
                        {
                            MyMessageBox.Show(new MyMessageBoxInformation
                                {
                                    Owner   = MainHost.Current.MainForm,
                                    Text    = Resources.NotCopiedSomeDueToFilter,
                                    Caption = $"Contoso Test Management {AppVersionInfo.Version.Major}",
                                    Buttons = MessageBoxButtons.OK,
                                    Icon    = MessageBoxIcon.Exclamation
                                });
                        }
			   		}
			   	}
			   	
			   	// Children are rebuilt as a dynamic placeholder and reloaded so the tree shows the
			   	// added units and cases. The expand toggle and UpdateUI follow so the node and its
			   	// menu show the new state.
			   	tih.PopulateChildNodesWithDynamicPlaceholder();
			   	tih.CheckRefreshDynamicChildren(tih.ConnectedNode);
			   	tih.ConnectedNode.Expanded = false;
				tih.ConnectedNode.Expanded = true;
			   	tih.PopupMenu.UpdateUI();	
		   	}
	   	}
	 
		/// <summary>
		/// Creates a test plan under the owner, with a null container when the owner is not a
		/// container. Only the simple dialog can ask to fill the plan with test cases afterwards.
		/// </summary>
		public static void AddNewTestPlan(TreeItemHolderBasePopupMenu cms)
		{
			bool bOK = false;
			bool bPopulateWithTestedElements = false;

			// Create new TestPlan as a template
			TestPlan testPlan = MainHost.Current.CurrentProject.TestPlanManager.CreateNewTestPlan();
			testPlan.TestContainer = cms.Owner.Item as TestContainer;
			TestPlanTreeItemHolder tihTestPlanNew;
			if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable == true)
			{
				using (QueryNameAndCheckForm form = new QueryNameAndCheckForm())
				{
					// Initialize on user defined values
					form.Text = Resources.SR_CreateNewTestPlanText;
					form.TextValue = testPlan.Title;
					form.TextLabel = Resources.SR_CreateNewTestPlanLabel;
					// The fill checkbox starts checked. The flag is set only inside the OK branch,
					// so AddTestCasesToTestPlan never receives the null holder assigned on cancel.
					form.CheckValue = true;
					form.CheckLabel = Resources.SR_CreateNewTestPlanCheckLabel;
					
					// Display the Modal form
					if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						// Take entered values
						testPlan.Title = form.TextValue;
						
						bOK = true;
						bPopulateWithTestedElements = form.CheckValue;
					}
				}
			}
			else
			{
				// Display the Modal form
	   			using (TestPlanEditForm form = new TestPlanEditForm())
	   			{
					form.TestPlan = testPlan;
					if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						bOK = true;
					}
	   			} // using
			} // else
			
			if (bOK == true)
			{
				cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;
				
				// Set correct position of new test plan
				testPlan.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestPlan));	
				
		   		// Create in new tree
		   		testPlan.Store();
	   			// The new holder is taken from the node's Tag, and this holder is what the
	   			// test-case fill works on.
	   			TreeListNode nodeTestPlan = (new TestPlanTreeItemHolder(cms.Owner.Context) { Item = testPlan }.AddToParentNode(cms.Owner.ConnectedNode));
				tihTestPlanNew = (TestPlanTreeItemHolder) nodeTestPlan.Tag;
	   			tihTestPlanNew.UpdateNodeStateImage(MainHost.Current.ThreadPoolManager);
	   			
				// Sort nodes
				cms.Owner.SortChildren();				
	   			
	   			// Select new node in tree (maybe it has been sorted)
				cms.Owner.TreeView.SelectOneNodeIntelligent(nodeTestPlan);
				MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
			} // if OK
			else
			{
				tihTestPlanNew = null;
			}
			
			// Add test cases if wanted
			if (bPopulateWithTestedElements == true)
			{
				AddTestCasesToTestPlan(tihTestPlanNew);
   			}
   		} // AddNewTestPlan
		
		/// <summary>
		/// Reuses an open PlannedTestCaseEditForm showing the same case ID: the form is brought to
		/// front, restored if minimized, and the caller's closing input is registered with it.
		/// Otherwise it opens a quick or a normal edit form depending on IsQuick. The result comes
		/// from RegisterNonModalShowInput.
		/// </summary>
		private static INonModalShowResult EditPlannedTestCase(INonModalShowInput nmsiParam, PlannedTestCase testCase, PlannedTestCaseVariant variantToSelect, bool isReadOnly)
		{
			INonModalShowResult nmsrReturn = null;
		   	foreach (Form openForm in System.Windows.Forms.Application.OpenForms)
		   	{
		   		PlannedTestCaseEditForm plannedTestCaseEditForm = openForm as PlannedTestCaseEditForm;
		   		if (plannedTestCaseEditForm?.PlannedTestCase.ID == testCase.ID)
				{
					// Found test result edit form showing this game => bring it to front
					plannedTestCaseEditForm.BringToFront();
					plannedTestCaseEditForm.Select();
					
					// If window is minimized, restore it
					if (plannedTestCaseEditForm.WindowState == FormWindowState.Minimized)
					{
						plannedTestCaseEditForm.WindowState = FormWindowState.Normal;
					}
					nmsrReturn = plannedTestCaseEditForm.RegisterNonModalShowInput(nmsiParam);
					break;
				}
		   	}
		    if (nmsrReturn == null)
			{
				// Create modeless user selection window
				BasePlannedTestCaseEditForm form;
				if (testCase.IsQuick == false)
				{
					form = new PlannedTestCaseEditForm();
				}
				else
				{
					form = new PlannedTestCaseQuickEditForm();
				}
	
				// Register this window at opener
				nmsrReturn = form.RegisterNonModalShowInput(nmsiParam);
				
				// Send data to GUI
				form.PlannedTestCase = testCase;
				form.IsReadOnly = isReadOnly;
				form.VariantToSelect = variantToSelect;
				
				// Display the form
				form.Show();
			}
			return nmsrReturn;
		} // EditPlannedTestCase

		/// <summary>
		/// Shows the items chained to the owner, whose item must implement IChainElement. If the
		/// user picks a target, the main tree selects it. If something changed but no target was
		/// picked, the main tree raises a selection change instead.
		/// </summary>
		public static void ShowLinkedItems(TreeItemHolderBasePopupMenu cms)
		{
			using (ShowChainedItemsForm form = new ShowChainedItemsForm())
			{
				form.Initialize((IChainElement) cms.Owner.Item); 
				if (form.ShowDialog(cms.Owner.ObservableControl) == DialogResult.OK && form.ObjectToGoTo != null)
				{
					MainHost.Current.MainForm.MainTree.TreeView.SelectOneObjectIntelligent(form.ObjectToGoTo);
				}
				if (form.SomethingChanged == true && form.ObjectToGoTo == null)
				{
					MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
				}
			}
		} // ShowLinkedItems

	} // class EditHelper
} // namespace
