/*
 * Wraps one test environment as a node in the left tree and supplies its dashboard settings, popup
 * menu, image and summary template. It passes the IHierarchy and IOrderPosition members on to the
 * wrapped item. When the node is expanded, it asks the tree's filter for the environment's test
 * runs and adds a child holder for each run the current user may view. In dynamic mode it adds
 * only a placeholder when that filtered list is non-empty. Filling the dashboard runs a cumulated
 * grid filler and writes a summary of run count, change and creation info and promoted attributes.
 */
using System;
using System.Windows.Forms;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// The Item property narrows the base item to TestEnvironment; every interface member below
    /// casts that item again to reach its real implementation.
    /// </summary>
    public class TestEnvironmentTreeItemHolder
        :
        TreeItemHolderBase,
        IOrderPosition,
        IHierarchy
    {
        #region Public constructors end finalizer -----------------------------

        public TestEnvironmentTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        #endregion

        #region Properties  -----------------------------------------------

        /// <summary>
        /// Reads the current project's settings on each access. When the dashboard is switched off,
        /// the result is DontShowDashboard. Otherwise the project's default for test environments
        /// is used, with Default mapped to ShowDashboardAndData; for example, ShowDashboard on with
        /// the setting left at Default gives ShowDashboardAndData.
        /// </summary>
        public override DashboardUsage DashboardUsage
        {
            get
            {
                Project project = MainHost.Current.CurrentProject;

                if (project.Settings.ShowDashboard)
                {
                    DashboardUsage dashboardUsage = project.Settings.DefaultDashboardUsageForTestEnvironments;

                    if (dashboardUsage != DashboardUsage.Default)
                    {
                        return dashboardUsage;
                    }
                    
                    return DashboardUsage.ShowDashboardAndData;
                }

                return DashboardUsage.DontShowDashboard;
            }
        }

        public override bool HasDashboard
        {
            // Follows DashboardUsage, so it is true for every usage except DontShowDashboard.
            get { return DashboardUsage != DashboardUsage.DontShowDashboard; }
        }

        public override bool AllowDoubleClick
        {
            get
            {
                // Double-click editing is allowed only while the current user's intelligent
                // double-click option is off; HandleDoubleClick checks this flag.
                return
                    !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.
                         UseIntelligentDoubleClickOnNodes;
            }
        }

        public TestEnvironment Item
        {
            // The 'as' cast yields null when the base item is not a TestEnvironment.
            get { return base.Item as TestEnvironment; }
            set { base.Item = value; }
        }

        public override int ImageIndex
        {
            get { return TreeImageResourceHelper.MapImageKeyToImageIndex("testenvironment"); }
        }

        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get { return "testenvironment\\main-summary.html"; }
        }

        public TestEnvironmentTreePopupMenu MyPopupMenu
        {
            // The cast matches the PopupMenu override below, whose factory always builds a
            // TestEnvironmentTreePopupMenu.
            get { return (TestEnvironmentTreePopupMenu)PopupMenu; }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // The factory lambda is handed to CheckGetPopupMenu, which decides when to build
                // the menu; the menu is built with the context's bar manager and this holder.
                return CheckGetPopupMenu(() => new TestEnvironmentTreePopupMenu(
                    Context.BarManager,
                    this));
            }
        }

        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestEnvironment; }
        }

        #region IHierarchy

        /// <summary>
        /// Explicit implementations are reachable only through the interface, and each one casts
        /// Item to IHierarchy and returns the item's own answer.
        /// </summary>
        int IHierarchy.HierarchyItemID
        {
            get { return ((IHierarchy)Item).HierarchyItemID; }
        }

        string IHierarchy.HierarchyItemTypeName
        {
            get { return ((IHierarchy)Item).HierarchyItemTypeName; }
        }

        IHierarchy IHierarchy.ParentHierarchyItem
        {
            get { return ((IHierarchy)Item).ParentHierarchyItem; }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems
        {
            get { return ((IHierarchy)Item).ChildHierarchyItems; }
        }

        string IHierarchy.ParentHierarchyIDs
        {
            get { return ((IHierarchy)Item).ParentHierarchyIDs; }
        }

        int IHierarchy.ParentHierarchyItemID
        {
            get { return ((IHierarchy)Item).ParentHierarchyItemID; }
        }

        bool IHierarchy.DoParticipateInResultCumulation
        {
            // Does not ask the item; the holder always reports that it takes part in result
            // cumulation.
            get { return true; }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent,
                                             AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        HierarchyRootType IHierarchy.RootType
        {
            // The root type is fixed to TestPlan, so this node is placed in the test plan
            // hierarchy whatever the item reports.
            get { return HierarchyRootType.TestPlan; }
        }

        #endregion

        #region Additional IOrderPosition implementations

        /// <summary>
        /// The getter and setter both act on the wrapped item, so the holder keeps no order
        /// position of its own.
        /// </summary>
        int IOrderPosition.OrderPosition
        {
            get { return ((IOrderPosition)Item).OrderPosition; }
            set { ((IOrderPosition)Item).OrderPosition = value; }
        }

        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition)Item).StoreOrderPosition(storeInformation);
        }

        #endregion

        #endregion

        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            // The base fill runs first, so the title, control type and summary entries set below
            // are written after it.
            base.FillAndConfigureDashboard(information);

            TestEnvironment testEnvironment = Item;

            TimeSpan calculationTime;

            CumulatedGridFillerTestEnvironment filler = new CumulatedGridFillerTestEnvironment();

            // Fills information.Grid for this environment using the current DashboardUsage and
            // attaches the dashboard double-click handler to cumulated rows.
            filler.Fill(
                DashboardUsage,
                DashboardHelper.AddCumulatedRowInfoDoubleClickHandler,
                information.Grid,
                testEnvironment,
                out calculationTime);

            information.Title = testEnvironment.TitleIntelligent;
            // The control type comes from the same DashboardUsage value that the filler used.
            information.DashboardControlType = GetDashboardType(DashboardUsage);

            // Summary
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestRuns] =
                testEnvironment.TestRuns.Count;

            //Misc
            information.Summary[string.Empty] = string.Empty;

            // Formats the short date ("d" pattern), then a comma and the user's NameIntelli; the
            // Created entry below uses the same format.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] =
                string.Format("{0:d}, {1}", testEnvironment.DateModified, testEnvironment.UserModified.NameIntelli);

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] =
                string.Format("{0:d}, {1}", testEnvironment.DateCreated, testEnvironment.UserCreated.NameIntelli);

            // Promoted attributes of the item are added after the fixed entries.
            DashboardFillHelper.CheckAddPromotedAttributes(information.Summary, Item);
        }

        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled,
                                                                       UICommand command, UICommandEventArgs args)
        {
            TestEnvironmentTreePopupMenu popupMenu = MyPopupMenu;
            // Refreshes the popup menu's item states before the base class decides; this holder
            // handles no command itself.
            popupMenu.UpdateUI();

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        #region Event handlers --------------------------------------------------

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        Project project = MainHost.Current.CurrentProject;
                        User user = project.Settings.CurrentUser;

                        // The controller is built from the current project and user and decides,
                        // run by run, which runs may be shown.
                        TestRunTreeController uac = new TestRunTreeController(project, user);

                        // Runs come from the tree's filter first, so the view filter applies
                        // before the permission check; TreeView must be a CoreMainTreeControlNew
                        // or the cast throws.
                        TestRunCollection testRunCollection =
                            ((CoreMainTreeControlNew)TreeView).FilterInformationIntelligent.GetFilteredTestRuns(Item);

                        foreach (TestRun testRun in testRunCollection)
                        {
                            if (uac.CanViewTestRun(testRun))
                            {
                                // Each child holder shares this holder's Context and is attached
                                // under this node's ConnectedNode.
                                TestRunTreeItemHolder tih = new TestRunTreeItemHolder(Context) { Item = testRun };
                                tih.AddToParentNode(ConnectedNode);
                            }
                        }

                        break;
                    }

                case PopulateChildNodesMode.DynamicChildOnly:
                    {
                        // Only the filtered count is checked here; CanViewTestRun is applied
                        // later, when the real children are built.
                        if (((CoreMainTreeControlNew)TreeView).FilterInformationIntelligent.GetFilteredTestRuns(Item).Count > 0)
                        {
                            AddDynamicChildDummyNode();
                        }

                        break;
                    }

                default:
                    // Any mode other than the two handled above is rejected.
                    throw new ArgumentOutOfRangeException("childNodesMode");
            }
        }

        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            // The base handler always runs; the edit menu item is clicked only when popup menus
            // are allowed and AllowDoubleClick is true.
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editTestEnvironmentToolStripMenuItem.PerformClick();
            }
        }

        public override bool HandleKeyboardShortcut(Keys keys)
        {
            // Delete calls DeleteItem(true) and reports the key as handled; any other key returns
            // false so the caller can process it.
            if (keys == Keys.Delete)
            {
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
