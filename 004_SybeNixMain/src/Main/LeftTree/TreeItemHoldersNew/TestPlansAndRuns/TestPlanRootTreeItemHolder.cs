/*
 * Represents the top node of the test plans tree. Its children are the root test containers, built
 * only when containers are enabled and the inactive and permission checks pass, followed by the
 * root test plans the user may view; each child's WantAddItem event is routed to CheckWantAddTih.
 * Dashboard usage comes from project settings, HasDashboard also needs a permission check, and the
 * dashboard shows a project-wide cumulated grid with counts of plans, folders and runs. Paste is
 * routed to the popup menu. Two static helpers compute similar root child sets for use outside the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Unlike item holders, this root reads its text, children and dashboard data from the current
    /// project rather than from a wrapped business object.
    /// </summary>
    public class TestPlanRootTreeItemHolder
        :
        TreeItemHolderRootBase
    {
        #region Override implementations --------------------------------------

        public override Guid UniqueID
        {
            // A new Guid is parsed from a fixed string on each access, so every instance reports
            // the same ID.
            get { return new Guid("4113be0a-4ae7-416e-93e0-be2c7ca8c701"); }
        }

        public override DashboardUsage DashboardUsage
        {
            get
            {
                Project project = MainHost.Current.CurrentProject;
                
                if (project.Settings.ShowDashboard)
                {
                    // Uses the project-level default; Default maps to DontShowDashboard, unlike
                    // test environments, where it maps to ShowDashboardAndData. For example,
                    // ShowDashboard on with the setting at Default gives DontShowDashboard.
                    DashboardUsage dashboardUsage = project.Settings.DefaultDashboardUsageForProject;

                    if (dashboardUsage != DashboardUsage.Default)
                    {
                        return dashboardUsage;
                    }
                    
                    return DashboardUsage.DontShowDashboard;
                }

                return DashboardUsage.DontShowDashboard;
            }
        }

        public override bool HasDashboard
        {
            get
            {
                Project project = MainHost.Current.CurrentProject;
                User user = project.Settings.CurrentUser;
                TestPlanRootTreeController uac = new TestPlanRootTreeController(project, user);

                // Both conditions must hold. Because && short-circuits, the permission check is
                // skipped when usage is DontShowDashboard, and Item must be an IPermittableObject
                // or the cast throws.
                return DashboardUsage != DashboardUsage.DontShowDashboard && uac.CanViewDashboard((IPermittableObject)Item);
            }
        }

        public override bool AllowDoubleClick
        {
            get
            {
                return
                    !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.
                         UseIntelligentDoubleClickOnNodes;
            }
        }

        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return
                    "testplanroot\\main-summary.html";
            }
        }

        public override string HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                // This node has no details template, only the summary template above.
                return null;
            }
        }

        protected override bool BoldFont
        {
            get { return true; }
        }

        public TestPlanRootTreePopupMenu MyPopupMenu
        {
            get { return (TestPlanRootTreePopupMenu)PopupMenu; }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                return CheckGetPopupMenu(() => new TestPlanRootTreePopupMenu(
                    Context.BarManager,
                    this));
            }
        }

        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestPlanRoot; }
        }

        public override string Text
        {
            get
            {
                // A project-specific name wins; a null or empty name falls back to the localized
                // default text.
                string testPlanRootNodeName = MainHost.Current.CurrentProject.Settings.TestPlanRootNodeName;
                if (string.IsNullOrEmpty(testPlanRootNodeName))
                {
                    return Resources.SR_TestPlanRootTreeItemHolder_Text_TestPlans;
                }
                else
                {
                    return testPlanRootNodeName;
                }
            }
        }

        public override int ImageIndex
        {
            get
            {
                return TreeImageResourceHelper.MapImageKeyToImageIndex("testplan-root");
            }
        }

        #endregion Override implementations

        #region Public constructors end finalizer -----------------------------

        public TestPlanRootTreeItemHolder(
            TreeItemHolderContext context)
            :
            base(context)
        {
        }

        #endregion Public constructors end finalizer

        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            base.FillAndConfigureDashboard(information);

            Project project = MainHost.Current.CurrentProject;

            TimeSpan calculationTime;

            CumulatedGridFillerTestPlanRoot filler = new CumulatedGridFillerTestPlanRoot();

            // The filler gets the whole project rather than an item, so the grid cumulates across
            // all test plans.
            filler.Fill(
                DashboardUsage,
                DashboardHelper.AddCumulatedRowInfoDoubleClickHandler,
                information.Grid,
                project,
                out calculationTime);

            information.Title = Resources.ExtendedTestPlanRootTreeItemHolder_FillAndConfigureDashboard_Test_plans;
            information.DashboardControlType = GetDashboardType(DashboardUsage);

            // Summary
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestPlans] =
                project.TestPlanManager.GetAllTestPlansDeepFlat().Count;

            // Like the plan count above, these counts come from deep flat lists, so nested items
            // are included, and no active or permission filter is applied.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestFolders] =
                project.TestContainerManager.GetAllTestContainersDeepFlat().Count;

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestRuns] =
                project.TestRunManager.GetAllTestRunsDeepFlat().Count;
        }

        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled,
                                                                       UICommand command, UICommandEventArgs args)
        {
            TestPlanRootTreePopupMenu popupMenu = MyPopupMenu;
            // UpdateUI must run before pasteToolStripMenuItem.Enabled is read, so the Paste
            // command reflects the menu's current state.
            popupMenu.UpdateUI();

            // Only Paste is answered here; other commands go to the base class.
            if (command == AppCommandTypes.Paste)
            {
                isEnabled = popupMenu.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return base.CheckCommandEnabled(ref isEnabled, command, args);
            }
        }

        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Paste)
            {
                // Runs the same click handler as the menu's paste item, whose enabled state
                // CheckCommandEnabled reports for this command.
                this.MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return base.ExecuteCommand(command, args);
            }
        }

        #region Event handlers --------------------------------------------------

        /// <summary>
        /// Returns an empty collection when test containers are disabled. Otherwise it returns root
        /// containers that are active, or all of them if inactive items are shown, and that the
        /// user may view. Unlike DoPopulateOrRefreshChildNodes, it does not call
        /// DoLongBooleanOperation or CheckWantAddTih.
        /// </summary>
        public static TestContainerCollection GetTestContainersToPopulateWith()
        {
            TestContainerCollection result =
                new TestContainerCollection();

            Project project = MainHost.Current.CurrentProject;
            User user = project.Settings.CurrentUser;
            bool showInactiveItems = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowInactiveItems;

            TestContainerTreeController uac =
                    new TestContainerTreeController(project, user);

            if (project.Settings.TestContainersEnabled)
            {
                TestContainerCollection testContainerCollection = project.TestContainerManager.GetRootTestContainers();
                // The inactive filter runs before the permission check, so hidden inactive
                // containers are never passed to the controller.
                result.AddRange(testContainerCollection.Where((testContainer => showInactiveItems || testContainer.IsActive)).Where
                    (uac.CanViewTestContainer));
            }

            return result;
        }

        public static IEnumerable<TestPlan> GetTestPlansToPopulateWith()
        {
            Project project = MainHost.Current.CurrentProject;
            User user = project.Settings.CurrentUser;
            TestPlanTreeController uac =
                    new TestPlanTreeController(project, user);

            // Where is deferred, so CanViewTestPlan runs each time the result is enumerated. Plans
            // are not filtered by active state here.
            return project.TestPlanManager.GetAllRootTestPlans().Where(uac.CanViewTestPlan);
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        Project project = MainHost.Current.CurrentProject;
                        User user = project.Settings.CurrentUser;
                        // The inactive setting is read once per populate and applies only to
                        // containers below.
                        bool showInactiveItems = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowInactiveItems;

                        if (project.Settings.TestContainersEnabled)
                        {
                            TestContainerTreeController uac =
                                new TestContainerTreeController(project, user);

                            foreach (TestContainer testContainer in project.TestContainerManager.GetRootTestContainers())
                            {
                                if (showInactiveItems || testContainer.IsActive)
                                {
                                    // The lambda captures this local copy, not the loop variable.
                                    TestContainer container = testContainer;
                                    // The permission check runs through DoLongBooleanOperation,
                                    // and because of &&, CheckWantAddTih is asked only for
                                    // containers the user may view.
                                    if (DoLongBooleanOperation(() => uac.CanViewTestContainer(container)) && CheckWantAddTih(testContainer))
                                    {
                                        TestContainerTreeItemHolder tih = new TestContainerTreeItemHolder(Context) { Item = testContainer };
                                        // Subscribes the child's WantAddItem event to this
                                        // holder's CheckWantAddTih before the child is attached.
                                        tih.WantAddItem += CheckWantAddTih;
                                        tih.AddToParentNode(this.ConnectedNode);
                                    }
                                }
                            }
                        }

                        TestPlanTreeController uac2 = new TestPlanTreeController(project, user);

                        // Root test plans are added after all containers, with no active filter,
                        // only the permission and CheckWantAddTih checks.
                        foreach (TestPlan plan in project.TestPlanManager.GetAllRootTestPlans())
                        {
                            TestPlan plan1 = plan;
                            if (DoLongBooleanOperation(() => uac2.CanViewTestPlan(plan1)) && CheckWantAddTih(plan))
                            {
                                TestPlanTreeItemHolder tih = new TestPlanTreeItemHolder(Context) { Item = plan };
                                tih.WantAddItem += CheckWantAddTih;
                                tih.AddToParentNode(this.ConnectedNode);
                            }
                        }
                        break;
                    }

                case PopulateChildNodesMode.DynamicChildOnly:
                    // Dynamic mode builds the full real children instead of a placeholder, so this
                    // root is always populated completely.
                    DoPopulateOrRefreshChildNodes(PopulateChildNodesMode.RealChildren);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("childNodesMode");
            }
        }

        public override bool HandleKeyboardShortcut(Keys keys)
        {
            if (keys == Keys.Delete)
            {
                // Delete calls DeleteItem(true) and reports the key as handled; other keys return
                // false.
                MyPopupMenu.DeleteItem(true);
            }
            else
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
