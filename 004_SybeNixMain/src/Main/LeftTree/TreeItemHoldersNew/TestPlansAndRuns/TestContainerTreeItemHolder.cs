/*
 * Shows a test container as a node in the left tree. It wraps a TestContainer and supplies the
 * node's icon, bold state, dashboard content and popup menu. It passes the hierarchy and ordering
 * interface calls on to the wrapped item. Child nodes are built in one of two modes: the real
 * children, or only a dummy node that makes the node expandable. Delete, copy, cut and paste reach
 * the popup menu's items whether they come from commands, shortcuts or double-click, so their
 * enabled state and their actions match the menu.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using System.Diagnostics;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using System.Drawing;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Main.Properties;
using ZetaAsync;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Most members read Item without a null check, so Item must hold a TestContainer before the
    /// node is shown, populated or given commands.
    /// </summary>
    public class TestContainerTreeItemHolder : TreeItemHolderBase, IOrderPosition, IHierarchy
    {
        public TestContainerTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }



        /// <summary>
        /// If the project hides dashboards, the result is No whatever the default is. If dashboards
        /// are shown, an Undefined default becomes Global and any other default is returned as set.
        /// </summary>
        public override SybeNix.Runtime.Code.BusinessLogic.Projects.DashboardUsage DashboardUsage
        {
            get
            {
                Project proj = AppHost.MainHost.Current.CurrentProject;
                if (proj.Settings.ShowDashboard)
                {
                    DashboardUsage u = proj.Settings.DefaultDashboardUsageForTestContainers;
                    if (u == DashboardUsage.Undefined)
                        return DashboardUsage.Global;
                    return u;
                }

                return DashboardUsage.No;
            }
        }

        /// <summary>
        /// A new controller is built on each read. Because &amp;&amp; short-circuits, the
        /// permission check is skipped when DashboardUsage is No.
        /// </summary>
        public override bool HasDashboard
        {
            get
            {
                Project proj = AppHost.MainHost.Current.CurrentProject;
                User currUser = proj.Settings.CurrentUser;
                TestContainerTreeController controller = new TestContainerTreeController(proj, currUser);

                return
                    DashboardUsage != DashboardUsage.No &&
                    // only allow dashboard if the current user is allowed to see it
                    controller.CanViewDashboard(Item);
            }
        }


        #region GUI Relevant stuff
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"testcontainer\main-summary.html";
            }
        }

        public override string HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                return @"testcontainer\main-details.html";
            }
        }


        /// <summary>
        /// This hides the base member so callers get the typed menu with its named items. The
        /// assert works only in debug builds, and the cast throws if PopupMenu has any other type.
        /// </summary>
        public new SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns.TestContainerTreePopupMenu MyPopupMenu
        {
            get
            {
                Debug.Assert(PopupMenu is TestContainerTreePopupMenu);
                return (TestContainerTreePopupMenu)PopupMenu;
            }
        }


        /// <summary>
        /// The factory builds a TestContainerTreePopupMenu bound to the context's bar manager and
        /// to this holder.
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                return CheckGetPopupMenu(() => new TestContainerTreePopupMenu(Context.BarManager, this));
            }
        }



        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestContainer; }
        }

        /// <summary>
        /// The individual image wins whenever ImageImageHashCode is set, whatever the item's flags.
        /// Without it, the archive flag is checked first, so an item that is both archived and
        /// active gets the archive icon. An active item gets the package icon or the plain icon,
        /// and anything else gets the inactive icon.
        /// </summary>
        public override int ImageIndex
        {
            get
            {
                if (String.IsNullOrEmpty(Item.ImageHashCode))
                {
                    if (Item.IsArchive)
                    {
                        return TreeImageResourceHelper.MapImageKeyToImageIndex("testcontainer-archive");
                    }

                    if (Item.IsActive)
                    {
                        string imgKey =
                            Item.IsPackage
                                ? "testcontainer-package"
                                : "testcontainer";
                        return TreeImageResourceHelper.MapImageKeyToImageIndex(imgKey);
                    }


                    return TreeImageResourceHelper.MapImageKeyToImageIndex("testcontainer-inactive");
                }


                return CheckAddIndividualImageToList(Item.ImageHashCode, () => Item.Image);

            }
        } 
        #endregion


        /// <summary>
        /// The node is bold if the base rule asks for it or if the item itself is flagged bold.
        /// </summary>
        protected override bool BoldFont
        {
            get
            {
                return base.BoldFont || Item.Bold;
            }
        }


        #region BO Relevant stuff

        /// <summary>
        /// The as-cast gives null when the base item is not a TestContainer.
        /// </summary>
        public new TestContainer Item
        {
            get { return base.Item as TestContainer; }
            set { base.Item = value; }
        }

        #endregion

        /// <summary>
        /// A plain double-click is allowed only when the user has turned off intelligent
        /// double-click. HandleDoubleClick checks this before it opens the edit action.
        /// </summary>
        public override bool AllowDoubleClick
        {
            get
            {
                return !AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes;
            }
        }


        #region Multiselect

        /// <summary>
        /// Copy, cut, delete and dragging are all enabled unconditionally for container nodes in
        /// multi-selection.
        /// </summary>
        public override bool MultiSelectCanCopy
        {
            get { return true; }
        }

        public override bool MultiSelectCanCut
        {
            get { return true; }
        }

        public override bool MultiSelectCanDelete
        {
            get { return true; }
        }

        public override bool CanDragMe
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Every IHierarchy member forwards to the wrapped item except two.
        /// DoParticipateInResultCumulation is fixed at true and RootType is fixed at
        /// TestContainers.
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
            get { return true; }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        SybeNix.Runtime.Code.BusinessLogic.Hierarchy.HierarchyRootType IHierarchy.RootType
        {
            get { return HierarchyRootType.TestContainers; }
        }

        #region ZetaAsync.IOrderPosition Members

        /// <summary>
        /// Storing and reading the order position go straight to the wrapped item, so the node does
        /// not keep its own copy.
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

        /// <summary>
        /// The base fill runs first, then the cumulated grid is filled for this container; the
        /// elapsed time it reports is not used. The summary then gets the counts from the item's
        /// deep-flat collections, an entry with empty key and value, and the modified and created
        /// lines.
        /// </summary>
        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            base.FillAndConfigureDashboard(information);
            TestContainer mainItem = Item;

            TimeSpan needed;
            // DashboardUsage is evaluated here and again for the control type, and each read looks
            // up the current project's settings.
            new CumulatedGridFillerTestContainer().Fill(DashboardUsage, DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, information.Grid, mainItem, out needed);

            information.Title = Item.TitleIntelligent;
            information.DashboardControlType = GetDashboardType(DashboardUsage);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestPlans] = mainItem.ChildTestPlansDeepFlat.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestFolders] = mainItem.ChildTestContainersDeepFlat.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestRuns] = mainItem.ChildTestRunsDeepFlat.Count;

            information.Summary[String.Empty] = String.Empty;
            // {0:d} formats the date with the current culture's short date pattern, followed by
            // the user's display name.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = String.Format("{0:d}, {1}", mainItem.DateModified, mainItem.UserModified.NameIntelli);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = String.Format("{0:d}, {1}", mainItem.DateCreated, mainItem.UserCreated.NameIntelli);

            DashboardFillHelper.CheckAddPromotedAttributes(information.Summary, Item);
        }


        #region commands and shortcuts

        /// <summary>
        /// UpdateUI runs first so the menu items' Enabled flags reflect the current state. Delete,
        /// Copy, Cut and Paste then copy those flags and report WasProcessed, and any other command
        /// is passed to the base.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            TestContainerTreePopupMenu menu = MyPopupMenu;
            menu.UpdateUI();
            if (command == AppCommandTypes.Delete)
            {
                isEnabled = menu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Copy)
            {
                isEnabled = menu.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                isEnabled = menu.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                isEnabled = menu.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }
        /// <summary>
        /// Each of the four commands clicks the matching popup menu item, so it runs the same
        /// handler as the context menu. Any other command goes to the base.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Paste)
            {
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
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
            if (command == AppCommandTypes.Delete)
            {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return base.ExecuteCommand(command, args);
        }

        /// <summary>
        /// The base handling always runs. The edit item is clicked only when the context allows
        /// popup menus and intelligent double-click is off.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editTestContainerToolStripMenuItem.PerformClick();
            }
        }
        #endregion

        #region Child Node stuff


        /// <summary>
        /// RealChildren creates child holders now. DynamicChildOnly adds a dummy node when children
        /// exist, so the node can be expanded before its children are built. Any other mode throws.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        Project currProj = AppHost.MainHost.Current.CurrentProject;
                        User currUser = currProj.Settings.CurrentUser;
                        bool showInactive = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowInactiveItems;

                        TestContainerTreeController uac2 = new TestContainerTreeController(currProj, currUser);

                        // Populate Child Containers
                        foreach (TestContainer container in Item.ChildTestContainers)
                        {
                            // Only sub-containers are hidden as inactive; test plans below are not
                            // filtered by activity.
                            if (!showInactive)
                            {
                                if (!container.IsActive)
                                    continue;
                            }

                            // The view-permission check runs through DoLongBooleanOperation, and a
                            // child is added only if it returns true.
                            if (DoLongBooleanOperation(() => uac2.CanViewTestContainer(container), null))
                            {
                                // CheckWantAddTih is a further filter. Each new child subscribes
                                // it to its WantAddItem event so that the same filter is used
                                // further down the tree.
                                if (CheckWantAddTih(container, null))
                                {
                                    TreeItemHolderBase newChild = new TestContainerTreeItemHolder(Context) { Item = container };
                                    newChild.WantAddItem += CheckWantAddTih;
                                    newChild.AddToParentNode(ConnectedNode);
                                }
                            }
                        }

                        // Test plans appear under a container only when the tree context is set to
                        // display them.
                        if (Context.DisplayTestContainerChildren)
                        {
                            // Populate Child Plans
                            TestPlanCollection plans = Item.ChildTestPlans;
                            TestPlanTreeController uac = new TestPlanTreeController(currProj, currUser);
                            foreach (TestPlan plan in plans)
                            {
                                if (DoLongBooleanOperation(() => uac.CanViewTestPlan(plan), null))
                                {
                                    if (CheckWantAddTih(plan, null))
                                    {
                                        TreeItemHolderBase newChild = new TestPlanTreeItemHolder(Context) { Item = plan };
                                        newChild.WantAddItem += CheckWantAddTih;
                                        newChild.AddToParentNode(ConnectedNode);
                                    }
                                }
                            }
                        }
                        break;
                    }
                // This mode checks CanViewChildren on the container and not the permission on each
                // child. The dummy is added if there is a sub-container that passes the activity
                // setting, or if there are plans and the context displays them.
                case PopulateChildNodesMode.DynamicChildOnly:
                    {
                        Project currProj = AppHost.MainHost.Current.CurrentProject;
                        User currUser = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser;
                        TestContainerTreeController uac2 = new TestContainerTreeController(currProj, currUser);
                        bool showInactive = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowInactiveItems;
                        if (uac2.CanViewChildren(Item))
                        {
                            if (TestContainerController.CheckHasChildTestContainers(Item, showInactive) ||
                                (Context.DisplayTestContainerChildren && Item.HasChildTestPlans))
                            {
                                AddDynamicChildDummyNode();
                            }
                        }
                        break;
                    }
                // Any mode not handled above is rejected with ArgumentOutOfRangeException.
                default: throw new ArgumentOutOfRangeException("childNodesMode");
            }



            
        }

        #endregion

        #region Deletion

        /// <summary>
        /// The base multi-select delete runs before this node removes and deletes its own item.
        /// </summary>
        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }

        #endregion

        #region drop and drag

        /// <summary>
        /// A selection made only of container holders, or only of test plan holders, is accepted as
        /// a Move. A mixed selection, such as one container and one plan, or any other type is
        /// passed to the base.
        /// </summary>
        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            if (sourceTih.ContainsOnlyTypesOf(typeof(TestContainerTreeItemHolder)))
            {
                if (!CanDragMe)
                    return DragDropEffects.None;

                return DragDropEffects.Move;
            }

            if (sourceTih.ContainsOnlyTypesOf(typeof(TestPlanTreeItemHolder)))
            {
                if (!CanDragMe)
                    return DragDropEffects.None;

                return DragDropEffects.Move;
            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        }

        /// <summary>
        /// The selection's connected nodes and the drop operation are passed to the tree view,
        /// which does the actual move.
        /// </summary>
        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {


            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);

        }

        #endregion

        /// <summary>
        /// The switch compares the whole key value, so Ctrl+C matches but Ctrl+Shift+C does not.
        /// Handled keys click the matching menu item and return true, and any other key returns
        /// false so the caller can handle it.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.Delete:
                    MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.V:
                    MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.C:
                    MyPopupMenu.copyToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.X:
                    MyPopupMenu.cutToolStripMenuItem.PerformClick();
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
