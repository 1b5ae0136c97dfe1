/*
 * Handles context-menu actions on the left tree for test plans, test environments, test runs,
 * planned test cases and test containers. Starting a run creates a TestRun through the project's
 * manager, gathers parameters in a wizard or dialog, applies the one-active-run-per-environment
 * setting where checked, stores the run, fills it from the plan template in a
 * BackgroundWorkerLongProgressGui, and adds or finds its tree node in that worker's progress
 * delegate. The run is then opened non-modally in PerformTestsWizardForm with a project lock held
 * on it; the lock is released in the form's FormClosing handler, which then refreshes and
 * reselects the node. Editing a planned test case follows the same lock pattern. Editing a test
 * container holds its lock only around a modal dialog. Adding containers, plans and test cases
 * stores the new item before attaching its node.
 */
namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Nodes;
    using ZetaAsync;
    using AppHost = SybeNix.Main.Code.AppHost;
    using SybeNix.Main.UI.Helper.Base;
    using SybeNix.Main.UI.Helper.ExtendedTree;
    using SybeNix.Main.UI.Helper.Progress;
    using SybeNix.Main.UI.Main.LeftTree;
    using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
    using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
    using SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Main.UI.TestPlansAndRuns.TestContainers;
    using SybeNix.Main.UI.TestPlansAndRuns.TestPlans;
    using SybeNix.Main.UI.TestPlansAndRuns.TestRuns;
    using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
    using SybeNix.Main.UI.Tools;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.BusinessObjects.Locking;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;

    /// <summary>
    /// Helps in editing.
    /// </summary>
    internal static class EditHelper
    {
        /// <summary>
        /// Starts a new test run.
        /// </summary>
        /// <param name="testPlanExtendedTreeItemHolder">The test plan tree item holder.</param>
        internal static void DoStartNewTestRun(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
        {
            // The project setting picks between the wizard and the plain dialog. Both paths start
            // from a plan holder; starting from an environment node goes through the other
            // DoStartNewTestRun overload.
            if (AppHost.Host.Current.CurrentProject.Settings.CreateTestRunsWithWizard)
            {
                coreDoStartNewTestRunByWizard(testPlanExtendedTreeItemHolder);
            }
            else
            {
                coreDoStartNewTestRunByDialog(testPlanExtendedTreeItemHolder);
            }
        }

        /// <summary>
        /// The do start new test run.
        /// </summary>
        /// <param name="testPlanExtendedTreeItemHolder">The test plan extended tree item holder.</param>
        private static void coreDoStartNewTestRunByWizard(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
        {
            // The run is created here and tied to the plan before any UI is shown. The wizard
            // therefore receives a run that already knows its plan.
            TestRun testRun = AppHost.Host.Current.CurrentProject.TestRunManager.CreateNewTestRun();
            testRun.TestPlan = testPlanExtendedTreeItemHolder.Item;

            using (var wizard = new QueryTestRunStartParametersWizardForm())
            {
                // Captured by the delegate below and read after ShowDialog returns. It stays null
                // unless the wizard calls AfterSuccessfulCreationAction. With a null node,
                // coreDoStartTestRun still opens the run, but its closing handler skips the tree
                // refresh.
                TreeListNode node = null;
                wizard.TestRun = testRun;
                // The wizard is only handed this delegate; it decides when to call it. Each call
                // builds a fresh holder for the same run and finds or adds its node under the
                // plan.
                wizard.AfterSuccessfulCreationAction = delegate(object obj)
                {
                    var tihRun = new TestRunTreeItemHolder(testPlanExtendedTreeItemHolder.Context)
                    {
                        Item = testRun
                    };
                    node = doAddTestRunToTree(testPlanExtendedTreeItemHolder, tihRun);
                };
                DialogResult dialogResult = wizard.ShowDialog(AppHost.Host.Current.MainForm);
                {
                    // The run is opened for execution only when the wizard returns OK and its
                    // WantStartTestRun flag is set. Otherwise no lock is taken and nothing more
                    // happens here.
                    if (dialogResult == DialogResult.OK && wizard.WantStartTestRun)
                    {
                        coreDoStartTestRun(testPlanExtendedTreeItemHolder.TestRunHolder, node, testRun);
                    }
                }
            }
        }

        /// <summary>
        /// The DoCloneTestRun.
        /// </summary>
        /// <param name="testRunTreeItemHolder">The TestRunTreeItemHolder.</param>
        public static void DoCloneTestRun(TestRunTreeItemHolder testRunTreeItemHolder)
        {
            using (var form = new CloneTestRunForm())
            {
                // The form is filled from the source run before it is shown. ReadValues later
                // returns the new title, the target environment name and the clone mode chosen by
                // the user.
                form.Initialize(testRunTreeItemHolder.Item);

                if (form.ShowDialog(testRunTreeItemHolder.ObservableControl) == DialogResult.OK)
                {
                    string title;
                    string environment;
                    TestRunCloneMode cloneMode;
                    form.ReadValues(out title, out environment, out cloneMode);

                    // The limit is checked against the environment the copy goes to, found by its
                    // name as the clone finds it, before any cloning work is done, so nothing is
                    // created when it is already reached. An environment that does not exist yet
                    // has no runs.
                    if (AppHost.Host.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment)
                    {
                        // The names are compared ordinal and case-insensitively, so a target named
                        // "qa" matches an environment named "QA".
                        TestEnvironment targetEnvironment = testRunTreeItemHolder.Item.TestPlan.TestEnvironments.FirstOrDefault(
                            e => string.Equals(e.Name, environment, StringComparison.OrdinalIgnoreCase));
                        // No matching environment counts as zero runs, so cloning into a new
                        // environment name always passes the limit.
                        int nActiveTestRuns = targetEnvironment == null ? 0 : targetEnvironment.GetActiveTestRunCount();
                        if (nActiveTestRuns >= 1)
                        {
                            NotifyOnlyOneActiveTestRunAllowed();
                            return;
                        }
                    }

                    // Both locals are assigned inside the delegates below and read after the
                    // progress block. The new run comes from the worker; its node comes from the
                    // progress handler.
                    TreeListNode node = null;
                    TestRun testRun = null;

                    var bglpGuiParameters = new BackgroundWorkerLongProgressGuiParameters();
                    // The clone is made in the worker delegate. The new holder is passed out only
                    // as the ReportProgress user state, so this delegate never touches tree nodes
                    // itself.
                    bglpGuiParameters.Worker = delegate(object sender2, DoWorkEventArgs args2)
                        {
                            var bglp = (BackgroundWorkerLongProgress)sender2;

                            testRun = TestRunCloneController.CloneTestRun(testRunTreeItemHolder.Item, cloneMode, title, environment);

                            var tihRun = new TestRunTreeItemHolder(testRunTreeItemHolder.Context)
                            {
                                Item = testRun
                            };
                            // The percentage 0 carries no meaning here; the handler reads only
                            // UserState.
                            bglp.ReportProgress(0, tihRun);
                        };
                    bglpGuiParameters.ProgressChanged = delegate(object s, ProgressChangedEventArgs a)
                       {
                           var tihRun = (TestRunTreeItemHolder)a.UserState;

                           TestPlanTreeItemHolder tihTestPlan;
                           // A run node sits either under an environment node or directly under
                           // the plan node, depending on the layout chosen in doAddTestRunToTree.
                           // The code goes up two levels or one to reach the plan holder, and the
                           // cast throws if neither parent is a plan.
                           if (testRunTreeItemHolder.Parent is TestEnvironmentTreeItemHolder)
                           {
                               tihTestPlan = (TestPlanTreeItemHolder)testRunTreeItemHolder.Parent.Parent;
                           }
                           else
                           {
                               tihTestPlan = (TestPlanTreeItemHolder)testRunTreeItemHolder.Parent;
                           }

                           node = doAddTestRunToTree(tihTestPlan, tihRun);
                       };
                    bglpGuiParameters.Text = Properties.Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun;
                    bglpGuiParameters.CancellationMode = ProgressCancellationMode.NotCancelable;

                    // The block is empty because constructing the GUI object drives the work. The
                    // lines after the block read node and testRun, so they depend on the work
                    // having finished by the time it is left.
                    using (new BackgroundWorkerLongProgressGui(bglpGuiParameters))
                    {
                    }

                    // The new node's own holder is passed, not the source run's holder, so the
                    // wizard works on the copy.
                    coreDoStartTestRun((TestRunTreeItemHolder)node.Tag, node, testRun);
                }
            }
        }

        /// <summary>
        /// The do start new test run.
        /// </summary>
        /// <param name="testPlanExtendedTreeItemHolder">The test plan extended tree item holder.</param>
        private static void coreDoStartNewTestRunByDialog(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder)
        {
            DialogResult dlgResult;
            PlannedTestCaseVariantValueCollectionCollection variantValues;
            // The dialog path creates and links the run the same way as the wizard path. Here the
            // dialog's result and its chosen variant values are copied out before the form is
            // disposed.
            TestRun testRun = AppHost.Host.Current.CurrentProject.TestRunManager.CreateNewTestRun();
            testRun.TestPlan = testPlanExtendedTreeItemHolder.Item;
            using (var form = new QueryTestRunStartParametersForm())
            {
                form.TestRun = testRun;
                dlgResult = form.ShowDialog(AppHost.Host.Current.MainForm);
                variantValues = form.SelectedVariantValues;
            }

            // Cancelling the dialog leaves the run unstored and unlocked.
            if (dlgResult == DialogResult.OK)
            {
                if (AppHost.Host.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment)
                {
                    // The limit is checked only after the dialog, because the environment is
                    // chosen there and read back from testRun.TestEnvironment. When the limit is
                    // reached, the created run is discarded with Delete before returning.
                    int nActiveTestRuns = testRun.TestEnvironment.GetActiveTestRunCount();
                    if (nActiveTestRuns >= 1)
                    {
                        NotifyOnlyOneActiveTestRunAllowed();
                        testRun.Delete();
                        return;
                    }
                }

                // The run is stored before the background fill, as in the environment overload of
                // DoStartNewTestRun.
                testRun.Store();

                TreeListNode node = null;
                using (new BackgroundWorkerLongProgressGui(
                    delegate(object sender2, DoWorkEventArgs args2)
                    {
                        var bglp = (BackgroundWorkerLongProgress)sender2;

                        // The run is cleared and then rebuilt from the plan template using the
                        // variant values picked in the dialog.
                        testRun.Clear();
                        TestRunController.FillTestRunFromTemplate(testRun, variantValues);
                        var tihRun = new TestRunTreeItemHolder(testPlanExtendedTreeItemHolder.Context)
                        {
                            Item = testRun
                        };
                        bglp.ReportProgress(0, tihRun);
                    },
                    delegate(object s, ProgressChangedEventArgs a)
                    {
                        var tihRun = (TestRunTreeItemHolder)a.UserState;
                        node = doAddTestRunToTree(testPlanExtendedTreeItemHolder, tihRun);
                    },
                    Properties.Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun,
                    ProgressCancellationMode.NotCancelable))
                {
                }

                // The plan holder's TestRunHolder is passed together with the node produced by the
                // progress handler.
                coreDoStartTestRun(testPlanExtendedTreeItemHolder.TestRunHolder, node, testRun);
            }
        }

        /// <summary>
        /// The add test run to tree.
        /// </summary>
        /// <param name="testPlanExtendedTreeItemHolder">The test plan ew.</param>
        /// <param name="tih">The tih.</param>
        /// <returns></returns>
        private static TreeListNode doAddTestRunToTree(TestPlanTreeItemHolder testPlanExtendedTreeItemHolder, TestRunTreeItemHolder tih)
        {
            // Places a run node in one of two layouts and returns the located or created node. If
            // the user hides the environment level and the project has at most one predefined
            // environment, the run goes directly under the plan. For example, with one environment
            // the path is plan → run; with two it is plan → environment → run.
            TreeListNode node;
            Project project = AppHost.Host.Current.CurrentProject;
            User user = project.Settings.CurrentUser;
            if (user.ProjectSettings.TreeHideEnvironmentIfOnlyOne && project.Settings.PredefinedEnvironments.Length <= 1)
            {
                var tree = (CoreMainTreeControlNew)testPlanExtendedTreeItemHolder.ConnectedNode.TreeList;
                // An existing node for the run is reused when LocateNodeIntelligent finds one.
                // This avoids a second node when the run is already shown; otherwise the holder is
                // attached as a new child.
                node = tree.LocateNodeIntelligent(tih.Item, testPlanExtendedTreeItemHolder.ConnectedNode)
                       ?? tih.AddToParentNode(testPlanExtendedTreeItemHolder.ConnectedNode);
                // The node is sorted in among the plan's children and then made the only
                // selection.
                testPlanExtendedTreeItemHolder.SortChildren();
                testPlanExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
            }
            else
            {
                // The environment node is found or created first, so the run always has a parent
                // node in this layout.
                TreeListNode nodeEnv = checkAddEnvironmentNode(testPlanExtendedTreeItemHolder.ConnectedNode, tih.Item.TestEnvironment);
                var tihEnv = (TestEnvironmentTreeItemHolder)nodeEnv.Tag;
                var tree = (CoreMainTreeControlNew)tihEnv.TreeView;
                node = tree.LocateNodeIntelligent(tih.Item, nodeEnv)
                       ?? tih.AddToParentNode(nodeEnv);
                testPlanExtendedTreeItemHolder.SortChildren();
                // Both levels are sorted: the plan, in case a new environment node was added, and
                // the environment, for the new run.
                tihEnv.SortChildren();
                testPlanExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
            }

            return node;
        }

        /// <summary>
        /// The core start new test run method.
        /// </summary>
        /// <param name="testRunTreeItemHolder">The test run tree item holder.</param>
        /// <param name="node">The node.</param>
        /// <param name="testRun">The test run.</param>
        private static void coreDoStartTestRun(TestRunTreeItemHolder testRunTreeItemHolder, TreeListNode node, TestRun testRun)
        {
            // Opens a run in the perform-tests wizard without blocking. The lock is taken before
            // the wizard opens and is released only when that form closes, so the run stays locked
            // while the form is open.
            var showInput = new DefaultNonModalShowInput();
            LockGuard lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(testRun);
            showInput.FormClosing += delegate(object a, System.ComponentModel.CancelEventArgs b)
            {
                // Unlock returns a count. The reload and refresh below run only when it is zero or
                // less and a node exists to refresh.
                int unlocked = lg.Unlock();
                if (unlocked <= 0 && node != null)
                {
                    var tih = (TreeItemHolderBase)node.Tag;
                    // The item is reloaded from storage before the node and its children are
                    // refreshed synchronously, so the tree shows what the wizard saved.
                    tih.Item.Reload();

                    AppHost.Host.Current.MainForm.MainTree.RefreshNodeAndChildren(AppHost.Host.Current.ThreadPoolManager, node, AsynchronousMode.Synchronous);

                    var absTree = (ExtendedTreeListControl)node.TreeList;
                    // The first node selected before reselection is remembered. If it is still
                    // selected after SelectOneNodeIntelligent, the selection did not move, and the
                    // change notification is raised explicitly in that case.
                    TreeListNodes selectedNodes = absTree.SelectedNodes;
                    TreeListNode selectedNode = selectedNodes.Count > 0 ? selectedNodes[0] : null;
                    absTree.SelectOneNodeIntelligent(node);
                    if (selectedNode != null && selectedNode.Selected)
                    {
                        AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                }
            };

            // Neither a starting variant nor the last argument is given here. ContinueTest passes
            // a planned test case's primary variant instead.
            PerformTestsWizardForm.PerformTests(showInput, testRun, testRunTreeItemHolder, null, null);
        }

        /// <summary>
        /// The check special environment folder.
        /// </summary>
        /// <param name="parentNode">The parent holder.</param>
        /// <param name="environment">The environment to use.</param>
        /// <returns></returns>
        private static TreeListNode checkAddEnvironmentNode(TreeListNode parentNode, TestEnvironment environment)
        {
            // Returns the environment node under a plan node that matches the environment by ID,
            // creating it when absent. The plan's dynamic children are refreshed first so the scan
            // sees current child nodes.
            var tihPlan = (TestPlanTreeItemHolder)parentNode.Tag;
            tihPlan.CheckRefreshDynamicChildren();

            foreach (TreeListNode nodeCur in parentNode.Nodes)
            {
                // Children that are not environment holders, such as runs placed directly under
                // the plan, are skipped by the as-cast.
                var tihEnv = nodeCur.Tag as TestEnvironmentTreeItemHolder;
                if (tihEnv != null)
                {
                    if (tihEnv.Item.ID == environment.ID)
                    {
                        return nodeCur;
                    }
                }
            }

            // Environment nicht gefunden. Wird als nächstes erstellen...
            var tihEnvNew = new TestEnvironmentTreeItemHolder(tihPlan.Context)
            {
                Item = environment
            };
            // The new holder is attached under the given plan node, and its node is returned so
            // callers can place runs beneath it.
            return tihEnvNew.AddToParentNode(parentNode);
        }

        /// <summary>
        /// The do add test run.
        /// </summary>
        /// <param name="testEnvironmentExtendedTreeItemHolder">The test Environment extended tree item holder.</param>
        internal static void DoStartNewTestRun(TestEnvironmentTreeItemHolder testEnvironmentExtendedTreeItemHolder)
        {
            // Avoid huge amount of work if already limit reached.
            if (AppHost.Host.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment)
            {
                // The environment is fixed by the node, so the limit can be checked before
                // anything is created, unlike the plan-dialog path.
                TestEnvironmentTreeItemHolder tihParent = testEnvironmentExtendedTreeItemHolder;
                int nActiveTestRuns = tihParent.Item.GetActiveTestRunCount();
                if (nActiveTestRuns >= 1)
                {
                    NotifyOnlyOneActiveTestRunAllowed();
                    return;
                }
            }

            // Display dialog:
            TestRun testRun = AppHost.Host.Current.CurrentProject.TestRunManager.CreateNewTestRun();
            TestEnvironment env = testEnvironmentExtendedTreeItemHolder.Item;
            TestPlan testPlan = env.TestPlan;
            // A default name is generated from the project settings for the owning plan before the
            // dialog is shown.
            testRun.Name = AppHost.Host.Current.CurrentProject.Settings.GetNewTestRunDefaultName(testPlan);

            TestPlan plan = testEnvironmentExtendedTreeItemHolder.Item.TestPlan;
            testRun.TestPlan = plan;
            // Plan and environment are both set before the dialog, and the form also receives the
            // environment.
            testRun.TestEnvironment = testEnvironmentExtendedTreeItemHolder.Item;

            DialogResult dlgResult;
            PlannedTestCaseVariantValueCollectionCollection variantValues;
            // The controller decides whether variants must be chosen for this plan. When no dialog
            // is needed, the result counts as OK and null variant values go to
            // FillTestRunFromTemplate.
            if (new TestRunController(AppHost.Host.Current.CurrentProject).MustShowVariantsSelectionForCreatingNewTestRun(plan))
            {
                using (var form = new QueryTestRunStartParametersForm())
                {
                    form.TestEnvironment = testEnvironmentExtendedTreeItemHolder.Item;
                    form.TestRun = testRun;
                    dlgResult = form.ShowDialog(AppHost.Host.Current.MainForm);
                    variantValues = form.SelectedVariantValues;
                }
            }
            else
            {
                dlgResult = DialogResult.OK;
                variantValues = null;
            }

            if (dlgResult == DialogResult.OK)
            {
                // Do this early. Can be needed even if template execution is cancelled by user. (e.g. for naming further test runs)
                testRun.Store();

                TreeListNode node = null;
                using (new BackgroundWorkerLongProgressGui(
                    delegate(object sender2, DoWorkEventArgs args2)
                    {
                        var bglp = (BackgroundWorkerLongProgress)sender2;

                        // The run is cleared and then filled from the template, as in the
                        // plan-dialog path.
                        testRun.Clear();
                        TestRunController.FillTestRunFromTemplate(testRun, variantValues);
                        var tihRun = new TestRunTreeItemHolder(testEnvironmentExtendedTreeItemHolder.Context)
                        {
                            Item = testRun
                        };
                        bglp.ReportProgress(0, tihRun);
                    },
                    delegate(object s, ProgressChangedEventArgs a)
                    {
                        var tihRun = (TestRunTreeItemHolder)a.UserState;
                        TestEnvironmentTreeItemHolder tih = testEnvironmentExtendedTreeItemHolder;
                        var treeCtrl = (CoreMainTreeControlNew)tih.TreeView;
                        // The run node goes directly under this environment node, reusing an
                        // existing node for the run if one is found.
                        node = treeCtrl.LocateNodeIntelligent(tihRun.Item, testEnvironmentExtendedTreeItemHolder.ConnectedNode)
                                ?? tihRun.AddToParentNode(testEnvironmentExtendedTreeItemHolder.ConnectedNode);
                        TestEnvironmentTreeItemHolder tihParent = testEnvironmentExtendedTreeItemHolder;
                        tihParent.SortChildren();
                        tih.SortChildren();
                        testEnvironmentExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
                    },
                    Properties.Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun,
                    ProgressCancellationMode.NotCancelable))
                {
                }

                // The closing logic matches coreDoStartTestRun, except that the item is not
                // reloaded and the node is not checked for null.
                var showInput = new DefaultNonModalShowInput();
                LockGuard lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(testRun);
                showInput.FormClosing += delegate(object a, System.ComponentModel.CancelEventArgs b)
                    {
                        int unlocked = lg.Unlock();
                        if (unlocked <= 0)
                        {
                            AppHost.Host.Current.MainForm.MainTree.RefreshNodeAndChildren(AppHost.Host.Current.ThreadPoolManager, node, AsynchronousMode.Synchronous);

                            var absTree = (ExtendedTreeListControl)node.TreeList;
                            TreeListNodes selectedNodes = absTree.SelectedNodes;
                            TreeListNode selectedNode = selectedNodes.Count > 0 ? selectedNodes[0] : null;
                            absTree.SelectOneNodeIntelligent(node);
                            if (selectedNode != null && selectedNode.Selected)
                            {
                                AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                            }
                        }
                    };

                PerformTestsWizardForm.PerformTests(showInput, testRun, testEnvironmentExtendedTreeItemHolder.TestRunHolder, null, null);
            }
        }

        #region  Common methods

        /// <summary>
        /// Notifies that the current user tried to break project limit by setting according option.
        /// </summary>
        internal static void NotifyOnlyOneActiveTestRunAllowed()
        {
            // Shows a modal message over the main form with the Hand icon. Callers return right
            // after it without creating anything further.
            MessageBox.Show(AppHost.Host.Current.MainForm, Properties.Resources.SR_TestEnvironmentStrip_OnlyOneActiveTestRunAllowed, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion

        internal static void EditPlannedTestCase(PlannedTestCaseTreeItemHolder plannedTestCaseTreeItemHolder)
        {
            // Edits without preselecting a variant.
            EditPlannedTestCase(plannedTestCaseTreeItemHolder, null);
        }

        /// <summary>
        /// The planned test case is locked while its non-modal edit form is open. On close, OK
        /// stores the item and updates its node, and any other result reloads it, discarding
        /// unsaved changes.
        /// </summary>
        internal static void EditPlannedTestCase(PlannedTestCaseTreeItemHolder plannedTestCaseTreeItemHolder, PlannedTestCaseVariantTreeItemHolder variantToSelect)
        {
            TreeListNode node = plannedTestCaseTreeItemHolder.ConnectedNode;
            PlannedTestCaseTreeItemHolder tih = plannedTestCaseTreeItemHolder;
            var showInput = new DefaultNonModalShowInput();
            LockGuard lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(tih.Item);

            showInput.FormClosing += delegate(object s, System.ComponentModel.CancelEventArgs a)
            {
                // The store, update or reload runs only when Unlock returns zero or less, as in
                // the other closing handlers.
                int unlocked = lg.Unlock();
                if (unlocked <= 0)
                {
                    var f = (Form)s;
                    if (f.DialogResult == DialogResult.OK)
                    {
                        tih.Item.Store();
                        tih.UpdateToNode(AsynchronousMode.Synchronous);
                        plannedTestCaseTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
                    }
                    else
                    {
                        tih.Item.Reload();
                    }
                }
            };
            // Test elements can be changed unless the item is in template context and its plan has
            // no runs. For example, a template item in a plan without runs gives false, while a
            // non-template item always gives true.
            bool canChangeTestElements = !tih.Item.IsTemplateContext || tih.Item.TestPlan.HasTestRuns;
            // A null variant holder becomes a null variant, so no variant is preselected.
            PlannedTestCaseEditForm.EditPlannedTestCase(showInput, tih.Item, variantToSelect == null ? null : variantToSelect.Item, canChangeTestElements);
        }

        /// <summary>
        /// The lock is taken on the test run that owns the planned test case, not on the case
        /// itself, while the perform-tests wizard is open.
        /// </summary>
        internal static void ContinueTest(PlannedTestCaseTreeItemHolder plannedTestCaseTreeItemHolder)
        {
            PlannedTestCase plannedTestCase = plannedTestCaseTreeItemHolder.Item;
            TestRun testRun = plannedTestCase.TestRun;
            var showInput = new DefaultNonModalShowInput();
            LockGuard lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(testRun);
            showInput.FormClosing += delegate(object a, System.ComponentModel.CancelEventArgs b)
            {
                int unlocked = lg.Unlock();
                if (unlocked <= 0)
                {
                    // The planned test case node is refreshed synchronously, then reselected with
                    // the same explicit-notification rule as in coreDoStartTestRun.
                    AppHost.Host.Current.MainForm.MainTree.RefreshNodeAndChildren(AppHost.Host.Current.ThreadPoolManager, plannedTestCaseTreeItemHolder.ConnectedNode, AsynchronousMode.Synchronous);

                    TreeListNodes selectedNodes = plannedTestCaseTreeItemHolder.TreeView.SelectedNodes;
                    TreeListNode selectedNode = selectedNodes.Count > 0 ? selectedNodes[0] : null;
                    plannedTestCaseTreeItemHolder.TreeView.SelectOneNodeIntelligent(plannedTestCaseTreeItemHolder.ConnectedNode);
                    if (selectedNode != null && selectedNode.Selected)
                    {
                        AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                }
            };
            // The wizard is opened on the owning run, starting at the planned test case's primary
            // variant.
            PerformTestsWizardForm.PerformTests(showInput, testRun, plannedTestCaseTreeItemHolder.TestRunHolder, plannedTestCase.PrimaryVariant, null);
        }

        public static void AddNewTestContainer(TreeItemHolderBaseContextMenuStrip cms)
        {
            bool okPressed = false;
            TestContainer newTestContainer = AppHost.Host.Current.CurrentProject.TestContainerManager.CreateNewTestContainer();
            // The parent is the owner's item only when that item is a TestContainer; for any other
            // owner it is null.
            newTestContainer.Parent = cms.Owner.Item as TestContainer;

            // The user's simple-dialog setting chooses between a name-only prompt and the full
            // edit form. Either one only sets okPressed; nothing is stored before it is confirmed.
            if (AppHost.Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
            {
                using (var form = new QueryNameForm())
                {
                    form.Value = newTestContainer.Title;
                    form.Text = Properties.Resources.SR_CreateNewTestContainerText;
                    form.Label = Properties.Resources.SR_CreateNewTestContainerLabel;

                    if (form.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
                    {
                        newTestContainer.Title = form.Value;
                        okPressed = true;
                    }
                }
            }
            else
            {
                // Provide new test package
                using (var form = new TestContainerEditForm())
                {
                    form.TestContainer = newTestContainer;
                    if (form.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
                    {
                        okPressed = true;
                    }
                }
            }
            if (okPressed)
            {
                // The owner node is collapsed and re-expanded before the new node is attached,
                // leaving it open so the new child can be seen.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                // The order position is set before Store, so it is saved together with the new
                // container.
                newTestContainer.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestContainer));
                newTestContainer.Store();
                var tihPlan = new TestContainerTreeItemHolder(cms.Owner.Context)
                {
                    Item = newTestContainer
                };
                TreeListNode nodePlan = tihPlan.AddToParentNode(cms.Owner.ConnectedNode);
                ((TreeItemHolderBase)nodePlan.Tag).UpdateNodeStateImage(AppHost.Host.Current.ThreadPoolManager, AsynchronousMode.Synchronous);
                cms.Owner.SortChildren();
                cms.Owner.TreeView.SelectOneNodeIntelligent(nodePlan);
                AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
            }
        }

        public static void EditTestContainer(TestContainerTreeContextMenuStrip cms)
        {
            TreeListNode treelistNode = cms.Owner.ConnectedNode;
            ExtendedTreeListControl tree = cms.Owner.TreeView;
            TestContainerTreeItemHolder tih = cms.Owner;
            // Here the lock lives only as long as the using block, which wraps a modal dialog.
            // This differs from the non-modal cases, where the lock is released in FormClosing.
            using (LockGuard lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(tih.Item))
            {
                using (var form = new TestContainerEditForm())
                {
                    form.TestContainer = tih.Item;
                    // The display title is captured before editing. The node text is updated and
                    // siblings re-sorted only when the title changed.
                    string oldTitle = tih.Item.TitleIntelligent;
                    if (form.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
                    {
                        tih.Item.Store();
                        // The package flag is passed down to child containers only when the form
                        // reports it changed, and only after the container itself is stored.
                        if (form.PackageChanged)
                        {
                            TestContainerController.PropagateTestPackageFlagToChildTestContainers(tih.Item);
                        }

                        if (tih.Item.TitleIntelligent != oldTitle)
                        {
                            tih.UpdateToNode(AsynchronousMode.Synchronous);
                            tih.Parent.SortChildren();
                        }
                        tree.SelectOneNodeIntelligent(treelistNode);
                        AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else
                    {
                        // A cancelled dialog reloads the container, dropping any changes the form
                        // made to it in memory.
                        tih.Item.Reload();
                    }
                }
            }
        }

        /// <summary>
        /// The add test cases to test plan.
        /// </summary>
        /// <param name="tih"></param>
        public static void AddTestCasesToTestPlan(TreeItemHolderBase tih)
        {
            DialogResult dlgResult;
            Ralvenor.VoyagerLibrary.Common.Collections.ITree<TestUnitOrCaseOrVariantHolder> selectedItems;
            TestCaseVariantValueCollectionCollection selectedVariantValues;
            // The holder's item must be a TestPlan, otherwise the cast throws before any UI is
            // shown.
            var testPlan = (TestPlan)tih.Item;

            using (var form = new TestUnitSelectionForm())
            {
                // Test cases are listed but their variants are not, and a test case can be
                // selected only with its parent test unit.
                form.DisplayTestCases = true;
                form.DisplayTestCaseVariants = false;
                form.MustHaveParentTestUnitForTestCase = true;
                dlgResult = form.ShowDialog(AppHost.Host.Current.MainForm);
                // The selections are copied out before the form is disposed; null is kept for a
                // cancelled dialog and never used.
                if (dlgResult == DialogResult.OK)
                {
                    selectedItems = form.SelectedItems;
                    selectedVariantValues = form.SelectedVariantValues;
                }
                else
                {
                    selectedItems = null;
                    selectedVariantValues = null;
                }
            }

            if (dlgResult == DialogResult.OK)
            {
                using (new BackgroundWorkerLongProgressGui(
                           delegate(object sender2, DoWorkEventArgs args2)
                               {
                                   // The plan's template is filled with the selected units and
                                   // cases in the background, without cancellation.
                                   testPlan.TemplateFillWithTestUnitsAndTestCases(selectedItems, selectedVariantValues);
                               },
                           Properties.Resources.SR_TestTemplateTreeContextMenuStrip_addTestUnitsAndTestCasesToolStripMenuItemClick_Cases,
                           ProgressCancellationMode.NotCancelable))
                {
                }

                // The child nodes are reset to a dynamic placeholder and the node collapsed and
                // re-expanded, so its children are shown again with the added cases. The context
                // menu is then updated for the plan's new content.
                tih.PopulateChildNodesWithDynamicPlaceholder();
                tih.ConnectedNode.Expanded = false;
                tih.ConnectedNode.Expanded = true;
                tih.ContextMenuStrip.UpdateUI();
            }
        }

        public static void AddNewTestPlan(TreeItemHolderBaseContextMenuStrip cms)
        {
            bool okPressed = false;
            bool addTestItems = false;
            TestPlan newTestPlan = AppHost.Host.Current.CurrentProject.TestPlanManager.CreateNewTestPlan();
            // As with containers, the owner item becomes the plan's container only when it is a
            // TestContainer.
            newTestPlan.TestContainer = cms.Owner.Item as TestContainer;

            if (AppHost.Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
            {
                using (var form = new QueryNameAndCheckForm())
                {
                    form.Text = Properties.Resources.SR_CreateNewTestPlanText;
                    form.TextValue = newTestPlan.Title;
                    form.TextLabel = Properties.Resources.SR_CreateNewTestPlanLabel;
                    // The "add test items" checkbox starts checked. Only this simple dialog can
                    // set addTestItems; the full edit form path leaves it false.
                    form.CheckValue = true;
                    form.CheckLabel = Properties.Resources.SR_CreateNewTestPlanCheckLabel;

                    if (form.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
                    {
                        newTestPlan.Title = form.TextValue;
                        okPressed = true;
                        addTestItems = form.CheckValue;
                    }
                }
            }
            else
            {
                // Provide new test package
                using (var form = new TestPlanEditForm())
                {
                    form.TestPlan = newTestPlan;
                    if (form.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
                    {
                        okPressed = true;
                    }
                }
            }

            if (okPressed)
            {
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                // The order position is set before Store, as for new containers.
                newTestPlan.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestPlan));
                newTestPlan.Store();
                var tihPlan = new TestPlanTreeItemHolder(cms.Owner.Context)
                {
                    Item = newTestPlan
                };
                TreeListNode nodePlan = tihPlan.AddToParentNode(cms.Owner.ConnectedNode);
                ((TreeItemHolderBase)nodePlan.Tag).UpdateNodeStateImage(AppHost.Host.Current.ThreadPoolManager, AsynchronousMode.Synchronous);
                cms.Owner.SortChildren();
                cms.Owner.TreeView.SelectOneNodeIntelligent(nodePlan);
                AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();

                // Optional add test cases to test plan
                if (addTestItems)
                {
                    // Test cases are added through the new plan's holder once its node is in the
                    // tree and selected. The selection form and background fill then apply to that
                    // holder.
                    AddTestCasesToTestPlan(tihPlan);
                }
            }
        }
    }
}
