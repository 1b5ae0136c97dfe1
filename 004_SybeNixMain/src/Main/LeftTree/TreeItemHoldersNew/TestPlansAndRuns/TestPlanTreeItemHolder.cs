/*
 * Builds and drives the left-tree node for one test plan. It picks the plan's dashboard mode and
 * fills its grid and summary. It sends commands, double-clicks, shortcuts and drops to the
 * matching popup menu items or to the tree. It fills the node's children from the test runs that
 * the active filter and the current user may see: the test template comes first, then either
 * environment nodes or test run nodes. Hierarchy and ordering members forward to the wrapped
 * TestPlan. A lighter pass adds at most one placeholder child, which is enough to make the node
 * expandable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Most members read Item, so they assume the holder wraps a TestPlan that also implements
    /// IHierarchy and IOrderPosition; the casts below fail when it does not.
    /// </summary>
    public class TestPlanTreeItemHolder : TreeItemHolderBase, IOrderPosition, IHierarchy
    {
        #region Construction

        public TestPlanTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        #endregion

        #region BaseOverrides

        #region Dashboard

        /// <summary>
        /// The value is worked out again from the current project's settings on every read, so it
        /// is never cached. Example: ShowDashboard on and the test-plan default set to
        /// DashboardUsage.Default gives CumulativeResults; ShowDashboard off always gives NoUsage.
        /// </summary>
        public override DashboardUsage DashboardUsage
        {
            get
            {
                Project project = MainHost.Current.CurrentProject;
                if (project.Settings.ShowDashboard)
                {
                    DashboardUsage dashboardUsage = project.Settings.DefaultDashboardUsageForTestPlans;
                    if (dashboardUsage != DashboardUsage.Default)
                    {
                        return dashboardUsage;
                    }
                    else
                    {
                        return DashboardUsage.CumulativeResults;
                    }
                }
                else
                {
                    return DashboardUsage.NoUsage;
                }
            }
        }

        /// <summary>
        /// Derived from DashboardUsage, so turning off ShowDashboard in the project settings also
        /// turns this off.
        /// </summary>
        public override Boolean HasDashboard
        {
            get
            {
                return DashboardUsage != DashboardUsage.NoUsage;
            }
        }

        /// <summary>
        /// Relative path, built with a backslash separator, to the HTML summary template for test
        /// plans; the details template below lives in the same folder.
        /// </summary>
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return "testplan" + "\\" + "main-summary.html";
            }
        }

        public override string HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                return "testplan" + "\\" + "main-details.html";
            }
        }

        #endregion

        #region PopupMenu

        /// <summary>
        /// Typed view of PopupMenu. The cast holds because the PopupMenu override only ever
        /// supplies a TestPlanTreePopupMenu.
        /// </summary>
        public TestPlanTreePopupMenu MyPopupMenu
        {
            get
            {
                return (TestPlanTreePopupMenu)PopupMenu;
            }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // The delegate passed to CheckGetPopupMenu builds a menu bound to this holder and
                // to the context's bar manager, so the menu items act on this test plan.
                return CheckGetPopupMenu(delegate { return new TestPlanTreePopupMenu(Context.BarManager, this); });
            }
        }

        #endregion

        #region Item

        /// <summary>
        /// Hides the base Item with a typed one; the "as" cast returns null when the stored item is
        /// not a TestPlan, while the setter stores any TestPlan unchanged.
        /// </summary>
        public new TestPlan Item
        {
            get { return base.Item as TestPlan; }
            set { base.Item = value; }
        }

        #endregion

        /// <summary>
        /// The user's setting is inverted here: with intelligent double-click turned on, this
        /// returns false, and HandleDoubleClick then does not open the edit dialog.
        /// </summary>
        public override Boolean AllowDoubleClick
        {
            get
            {
                if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public override TreeSelectionType NodeType
        {
            get
            {
                return TreeSelectionType.TestPlan;
            }
        }

        public override int ImageIndex
        {
            get
            {
                return TreeImageResourceHelper.MapImageKeyToImageIndex("testplan");
            }
        }

        public override Boolean MultiSelectCanCopy
        {
            get
            {
                return true;
            }
        }

        public override Boolean MultiSelectCanCut
        {
            get
            {
                return true;
            }
        }

        public override Boolean MultiSelectCanDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returning true makes every test plan draggable, so CanDropOntoMe always allows a Move
        /// when test plans are reordered.
        /// </summary>
        public override Boolean CanDragMe
        {
            get
            {
                // always true
                return true;
            }
        }

        #endregion

        #region Hierarchy

        /// <summary>
        /// Every IHierarchy member except DoParticipateInResultCumulation and RootType forwards to
        /// the wrapped TestPlan, so the holder stands in for the plan in hierarchy code.
        /// </summary>
        int IHierarchy.HierarchyItemID
        {
            get
            {
                return ((IHierarchy)Item).HierarchyItemID;
            }
        }

        string IHierarchy.HierarchyItemTypeName
        {
            get
            {
                return ((IHierarchy)Item).HierarchyItemTypeName;
            }
        }

        IHierarchy IHierarchy.ParentHierarchyItem
        {
            get
            {
                return ((IHierarchy)Item).ParentHierarchyItem;
            }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems
        {
            get
            {
                return ((IHierarchy)Item).ChildHierarchyItems;
            }
        }

        string IHierarchy.ParentHierarchyIDs
        {
            get
            {
                return ((IHierarchy)Item).ParentHierarchyIDs;
            }
        }

        int IHierarchy.ParentHierarchyItemID
        {
            get
            {
                return ((IHierarchy)Item).ParentHierarchyItemID;
            }
        }

        /// <summary>
        /// Fixed to true, so test plan nodes always count when results are cumulated up the
        /// hierarchy, whatever the wrapped item reports.
        /// </summary>
        bool IHierarchy.DoParticipateInResultCumulation
        {
            get
            {
                return true;
            }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        /// <summary>
        /// Moving and storing the new parent is left entirely to the TestPlan; the asynchronous
        /// mode is passed through as given.
        /// </summary>
        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        /// <summary>
        /// Fixed value rather than forwarded; marks test plans as rooted in a database table.
        /// </summary>
        HierarchyRootType IHierarchy.RootType
        {
            get { return HierarchyRootType.DBTable; }
        }

        #endregion

        #region Orderdable

        /// <summary>
        /// Persisting goes through the TestPlan, while the OrderPosition setter below only changes
        /// the in-memory value.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition)Item).StoreOrderPosition(storeInformation);
        }

        int IOrderPosition.OrderPosition
        {
            get
            {
                return Item.OrderPosition;
            }
            set
            {
                Item.OrderPosition = value;
            }
        }

        #endregion

        #region BaseAbtract

        /// <summary>
        /// The base fill runs first, then this method fills the grid, title, control type and
        /// summary. The grid filler hands back the actual duration through its out parameter, and
        /// the summary shows that value only when the testing timer is on.
        /// </summary>
        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            base.FillAndConfigureDashboard(information);

            TestPlan testPlan = Item;
            TimeSpan actualDuration;
            new CumulatedGridFillerTestPlan().Fill(DashboardUsage, DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, information.Grid, testPlan, out actualDuration);

            information.Title = testPlan.TitleIntelligent;
            // DashboardUsage is evaluated again here, so the control type matches the mode the
            // grid was just filled with unless the settings change in between.
            information.DashboardControlType = GetDashboardType(DashboardUsage);

            // Build and set the summary
            information.Summary[Resources.SR_TestPlan_UserReadableObjectType_TestPlan] = testPlan.Title;

            information.Summary[""] = "";
            // Reports three counts: the plan's test runs, then the planned test units and planned
            // test cases of its template.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestRuns] = testPlan.TestRuns.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestUnits] = testPlan.TemplateAllPlannedTestUnits.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestCases] = testPlan.TemplateAllPlannedTestCases.Count;
            information.Summary[""] = "";

            // The duration rows appear only when the project uses the testing timer; otherwise the
            // actualDuration returned by the filler is not shown.
            if (MainHost.Current.CurrentProject.Settings.UseTestingTimer)
            {
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_EstimatedDuration] = SybeNixStringHelper.FormatTimeSpan(testPlan.TemplateAllPlannedTestCases.EstimatedDuration);
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ActualDuration] = SybeNixStringHelper.FormatTimeSpan(actualDuration);
                information.Summary[""] = "";
            }

            // Add the datecreated, datemodified, usercreated and userlachanged stuff as well
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = String.Format("{0:d}, {1}", testPlan.DateModified, testPlan.UserModified.NameIntelli);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = String.Format("{0:d}, {1}", testPlan.DateCreated, testPlan.UserCreated.NameIntelli);

            // The promoted attributes go here
            DashboardFillHelper.CheckAddPromotedAttributes(information.Summary, Item);
        }

        /// <summary>
        /// UpdateUI runs first, so each command reads the Enabled state of its menu item as it
        /// stands for the current selection. Properties also needs popup menus to be allowed in
        /// this context. Any command not handled here goes to the base.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            TestPlanTreePopupMenu popupMenu = MyPopupMenu;
            popupMenu.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                isEnabled = Context.AllowPopupMenus && popupMenu.editTestPlanToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.StartTestRun)
            {
                isEnabled = popupMenu.startNewTestRunToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = popupMenu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                isEnabled = popupMenu.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = popupMenu.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Each handled command is carried out by clicking the matching menu item, so the menu
        /// item's handler holds the actual logic for both menu and command use.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            // Before we execute, we need to set the value into the menu
            if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editTestPlanToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete)
            {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Copy)
            {
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.StartTestRun)
            {
                MyPopupMenu.startNewTestRunToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return base.ExecuteCommand(command, args);
        }

        /// <summary>
        /// The base handler runs first. The edit dialog then opens only if popup menus are allowed
        /// and AllowDoubleClick is true, which means intelligent double-click is turned off.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editTestPlanToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>Populates the children of our <see cref="TreeNode"/>.</summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            // Each TestPlan contains TestRuns.
            // Each TestRun again has a TesetEnvironment, but the TestEnvironment is not necessarily
            // the same for ALL TestRuns in a TestPlan!

            switch (childNodesMode)
            {
                // The template node is added first; the sort comparison below also keeps it at the
                // top. It is added only when the controller lets the user view the template, the
                // user wants templates shown in the tree, and CheckWantAddTih accepts the
                // "test-template" key.
                case PopulateChildNodesMode.RealChildren:
                    {
                        // first of all, display the test template
                        Project project = MainHost.Current.CurrentProject;
                        User currentUser = project.Settings.CurrentUser;
                        TestRunTreeController testRunTreeController = new TestRunTreeController(project, currentUser);
                        TestPlanTreeController testPlanTreeController = new TestPlanTreeController(project, currentUser);
                        if (testPlanTreeController.CanViewTestTemplate(Item))
                        {
                            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestTemplateIfAvailable)
                            {
                                if (CheckWantAddTih(Item, "test-template"))
                                {
                                    new TestTemplateTreeItemHolder(Context) { Item = Item }.AddToParentNode(ConnectedNode);
                                }
                            }
                        }

                        // Each testplan may have zero to several testruns
                        TreeFilterInformation filterInformation = getFilterInformation();
                        // The runs come through the active tree filter, or through the project's
                        // NoFilter when the tree is not the main tree control.
                        TestRunCollection testRuns = filterInformation.GetFilteredTestRuns(Item);

                        // all the testenvironments
                        List<TestEnvironment> testEnvironments = new List<TestEnvironment>();

                        // now iterate and check
                        foreach (TestRun run in testRuns)
                        {
                            // Each visible run's environment is collected once per ID. The lambda
                            // captures a fresh loop variable each pass, and DoLongBooleanOperation
                            // wraps the permission check.
                            if (DoLongBooleanOperation(delegate { return testRunTreeController.CanViewTestRun(run); }))
                            {
                                TestEnvironment testEnvironment1 = run.TestEnvironment;
                                // The predicate matches only non-null environments with equal IDs,
                                // so a run with no environment never finds a match and adds a null
                                // entry every time.
                                if (testEnvironments.Find(delegate(TestEnvironment t) { return (t != null && testEnvironment1 != null && t.ID == testEnvironment1.ID); }) == null)
                                {
                                    testEnvironments.Add(testEnvironment1);
                                }
                            }
                        }

                        // Sorting the collected environments fixes the order in which the
                        // environment nodes, or the runs grouped by environment, are added.
                        testEnvironments.Sort();

                        Boolean createOnlyTestEnvNodes, createOnlyTestRunNodes;
                        // With no visible run, both flags stay false and only the template node,
                        // if any, appears.
                        if (testEnvironments.Count <= 0)
                        {
                            createOnlyTestEnvNodes = false;
                            createOnlyTestRunNodes = false;
                        }
                        else if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeHideEnvironmentIfOnlyOne && project.TestEnvironmentManager.GetAllPredefinedEnvironments().Count <= 1 && testEnvironments.Count <= 1)
                        {
                            createOnlyTestEnvNodes = false;
                            createOnlyTestRunNodes = true;
                        }
                        else
                        {
                            createOnlyTestEnvNodes = true;
                            createOnlyTestRunNodes = false;
                        }

                        if (createOnlyTestEnvNodes)
                        {
                            // One node per environment; each TestEnvironmentTreeItemHolder later
                            // fills in its own runs.
                            foreach (TestEnvironment env in testEnvironments)
                            {
                                if (CheckWantAddTih(env))
                                {
                                    new TestEnvironmentTreeItemHolder(Context) { Item = env }.AddToParentNode(ConnectedNode);
                                }
                            }
                        }

                        if (createOnlyTestRunNodes)
                        {
                            foreach (TestEnvironment env in testEnvironments)
                            {
                                // In this branch the runs are fetched again per environment
                                // through the filter, and the view permission is checked again
                                // directly rather than through DoLongBooleanOperation.
                                foreach (TestRun run in filterInformation.GetFilteredTestRuns(env))
                                {
                                    if (testRunTreeController.CanViewTestRun(run))
                                    {
                                        if (CheckWantAddTih(run))
                                        {
                                            new TestRunTreeItemHolder(Context) { Item = run }.AddToParentNode(ConnectedNode);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    }

                // This branch only decides whether the node needs a placeholder child so it can be
                // expanded; it adds at most one placeholder and builds no real nodes.
                case PopulateChildNodesMode.DynamicChildOnly:
                    {
                        // Each TestPlan contains TestRuns.
                        // Each TestRun again has a TestEnvironment, but the TestEnvironment is not necessarily
                        // the same for ALL TestRuns in a TestPlan!
                        // Check if a TestPlan with at least 1 TestRun can be seen.

                        Project project2 = MainHost.Current.CurrentProject;
                        User currentUser = project2.Settings.CurrentUser;
                        TestRunTreeController testRunTreeController = new TestRunTreeController(project2, currentUser);
                        TestPlanTreeController testPlanTreeController = new TestPlanTreeController(project2, currentUser);

                        Boolean hasChildren = false;
                        // Unlike the branch above, the user setting is checked before the
                        // controller, and CheckWantAddTih is not consulted.
                        if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestTemplateIfAvailable)
                        {
                            if (testPlanTreeController.CanViewTestTemplate(Item))
                            {
                                AddDynamicChildDummyNode();
                                hasChildren = true;
                            }
                        }

                        // The run search is skipped once the template has already added a
                        // placeholder, so there are never two.
                        if (!hasChildren)
                        {
                            // Each testplan may have zero to several testruns
                            TreeFilterInformation filterInformation = getFilterInformation();
                            TestRunCollection testRuns = filterInformation.GetFilteredTestRuns(Item);

                            // all the testenvironments
                            List<TestEnvironment> testEnvironments = new List<TestEnvironment>();

                            // now iterate until we find the first testrun that can be seen

                            foreach (TestRun run in testRuns)
                            {
                                if (DoLongBooleanOperation(delegate { return testRunTreeController.CanViewTestRun(run); }))
                                {
                                    TestEnvironment testEnvironment = run.TestEnvironment;
                                    // testEnvironments is never added to in this branch, so Find
                                    // always returns null here. The first run the user may view
                                    // therefore adds the placeholder and ends the loop.
                                    if (testEnvironments.Find(delegate(TestEnvironment t) { return (t != null && testEnvironment != null && t.ID == testEnvironment.ID); }) == null)
                                    {
                                        AddDynamicChildDummyNode();
                                        break;
                                    }
                                }
                            }
                        }

                        break;
                    }

                default:
                    // Any mode other than the two handled above is rejected.
                    throw new ArgumentOutOfRangeException("childNodesMode");
            }
        }

        /// <summary>
        /// Uses the filter of the main tree control when the node is hosted in one; in any other
        /// tree view, the project's NoFilter is used.
        /// </summary>
        private TreeFilterInformation getFilterInformation()
        {
            CoreMainTreeControlNew mainTreeControlNew = TreeView as CoreMainTreeControlNew;
            if (mainTreeControlNew != null)
            {
                return mainTreeControlNew.FilterInformationIntelligent;
            }

            return MainHost.Current.CurrentProject.FilterManager.NoFilter;
        }

        #region Sort

        /// <summary>
        /// Puts the template node ahead of its siblings. Example: a is a template and b is a run,
        /// so the result is -1 and a sorts first; two non-template nodes fall back to the base
        /// comparison.
        /// </summary>
        internal override int PerformSortComparison(TreeItemHolderBase a, TreeItemHolderBase b)
        {
            if (a.GetType() == typeof(TestTemplateTreeItemHolder) && b.GetType() == typeof(TestTemplateTreeItemHolder))
            {
                // shouldn't happen, there's always only one test template
                return 0;
            }
            if (a.GetType() == typeof(TestTemplateTreeItemHolder))
            {
                // testtemplate always goes first
                return -1;
            }
            if (b.GetType() == typeof(TestTemplateTreeItemHolder))
            {
                // testtemplate always goes first
                return 1;
            }

            return base.PerformSortComparison(a, b);
        }

        #endregion

        /// <summary>
        /// The base multi-select delete runs first; RemoveAndDelete then removes this node and
        /// deletes its item.
        /// </summary>
        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }

        /// <summary>
        /// Test plans may be reordered only among themselves: a before or after drop of a selection
        /// made only of test plan holders is allowed as a Move. Because CanDragMe is always true,
        /// the None path is not reached; every other drop is judged by the base.
        /// </summary>
        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            if (sourceTih.ContainsOnlyTypesOf(typeof(TestPlanTreeItemHolder)))
            {
                if (dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingAfter || dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingBefore)
                {
                    if (CanDragMe)
                    {
                        return DragDropEffects.Move;
                    }
                    else
                    {
                        return DragDropEffects.None;
                    }
                }
            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        }

        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // The nodes are moved in the tree first, then the numbering is updated for the dropped
            // holders, asynchronously and within a transaction.
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);
            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.AsynchronousWithTransaction);
        }

        /// <summary>
        /// Delete, Ctrl+C and Ctrl+X click the matching menu items. Ctrl+V is reported as handled
        /// but clicks nothing. Keys are matched as exact combinations, so for example Ctrl+Shift+C
        /// falls to default and returns false.
        /// </summary>
        public override Boolean HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.Delete:
                    MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                    return true;

                case Keys.C | Keys.Control:
                    MyPopupMenu.copyToolStripMenuItem.PerformClick();
                    return true;

                case Keys.X | Keys.Control:
                    MyPopupMenu.cutToolStripMenuItem.PerformClick();
                    return true;

                case Keys.V | Keys.Control:
                    return true;

                default:
                    return false;
            }
        }

        #endregion
    }
}
