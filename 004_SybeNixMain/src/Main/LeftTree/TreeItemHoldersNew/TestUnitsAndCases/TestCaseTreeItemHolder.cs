/*
 * Presents one test case as a node in the left tree and connects that node to the test case
 * business object, its popup menu and background column loading. Keyboard shortcuts, command
 * enable checks and command execution are all routed to items of the holder's own popup menu, so
 * the menu's state decides what the user may do. Hierarchy and order-position members are mostly
 * forwarded to the wrapped test case. Drag, copy, cut and delete permissions come from a per-call
 * user actions controller. When the project settings enable it, test case variants become child
 * nodes. Extra columns summarising planned use and test results are computed and written onto the
 * node, either directly or through a thread pool and the project's in-memory queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.Main.LeftTree.TreeImages;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// The holder implements the hierarchy and order-position interfaces itself, so tree code can
    /// pass the holder wherever those interfaces are expected and still reach the test case's data.
    /// </summary>
    public class TestCaseTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended, IOrderPosition, IHierarchy
    {
        /// <summary>
        /// The lock is per instance, so it only serialises column writes that run through this
        /// holder's UpdateNodeWithAdditionalColumnInfo, not writes made by other holders.
        /// </summary>
        readonly object _updateNodeWithAdditionalColumnInfoLock = new object();

        public TestCaseTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"testcase\main-summary.html";
            }
        }

        public override string HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                return @"testcase\main-details.html";
            }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // The local function is passed to CheckGetPopupMenu as the factory for the menu,
                // and it binds the new menu to this holder and to the context's bar manager.
                return CheckGetPopupMenu(CreateMenu);

                TreeItemHolderBasePopupMenu CreateMenu()
                {
                    return new TestCaseTreePopupMenu(Context.BarManager, this);
                }
            }
        }

        /// <summary>
        /// Delete, Ctrl+C and Ctrl+X click the matching popup menu item. Ctrl+V returns true
        /// without any action, which reports the key as handled. Every other key returns false.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.Delete:
                    MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                    return true;

                case Keys.Control | Keys.C:
                    MyPopupMenu.copyToolStripMenuItem.PerformClick();
                    return true;

                case Keys.Control | Keys.X:
                    MyPopupMenu.cutToolStripMenuItem.PerformClick();
                    return true;

                case Keys.Control | Keys.V:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The cast relies on PopupMenu yielding the menu built by CreateMenu; if it yields any
        /// other menu type, this getter throws InvalidCastException.
        /// </summary>
        public TestCaseTreePopupMenu MyPopupMenu
        {
            get
            {
                return (TestCaseTreePopupMenu)PopupMenu;
            }
        }

        public override bool AllowDoubleClick
        {
            get
            {
                return true;
            }
        }

        public override TreeSelectionType NodeType
        {
            get
            {
                return TreeSelectionType.TestCase;
            }
        }

        public override int ImageIndex
        {
            get
            {
                // The icon depends only on the variant count, so a test case switches icons as
                // soon as it gains or loses its second variant.
                return Item.HasMoreThanOneVariant
                    ? TreeImageResourceHelper.MapImageKeyToImageIndex("testcase-with-variant")
                    : TreeImageResourceHelper.MapImageKeyToImageIndex("testcase");
            }
        }

        /// <summary>
        /// The getter uses "as", so it returns null when the base item is not a TestCase; the
        /// members below that dereference Item would then throw NullReferenceException.
        /// </summary>
        public new TestCase Item
        {
            get
            {
                return base.Item as TestCase;
            }
            set
            {
                base.Item = value;
            }
        }

        public override bool CanDragMe
        {
            get
            {
                // A new controller is built on every read from the item's project and the
                // project's current user, so the answer always reflects the current user's rights.
                return new TestCaseUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanDragTestCase(Item);
            }
        }

        /// <summary>
        /// Copy permission is checked with the copy rule from the controller.
        /// </summary>
        public override bool MultiSelectCanCopy
        {
            // Like CanDragMe, this builds a fresh controller for each check, so a multi-selection
            // checks each holder separately.
            get
            {
                return new TestCaseUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanCopyTestCase(Item);
            }
        }

        public override bool MultiSelectCanCut
        {
            get
            {
                return new TestCaseUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanCutTestCase(Item);
            }
        }

        public override bool MultiSelectCanDelete
        {
            get
            {
                // This veto runs before the controller is asked. When the project forbids deleting
                // pool elements that test plans reference, and this case or any of its children
                // has such a reference, delete is denied whatever the user's rights.
                if ((!Item.Project.Settings.CanDeletePoolElementsThatHaveTestPlanReferences) &&
                    (Item.Project.TestCaseManager.HasElementOrChildrenTestPlanReferences(Item)))
                {
                    return false;
                }

                return new TestCaseUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanDeleteTestCase(Item);
            }
        }

        #region IHierarchy Members

        /// <summary>
        /// The explicit interface members in this region forward to the wrapped test case, cast to
        /// the same interface, unless noted otherwise.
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
        /// This value is fixed here rather than forwarded, so a test case node always takes part in
        /// result cumulation.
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

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        HierarchyRootType IHierarchy.RootType
        {
            get
            {
                // The root type is fixed to test units and cases rather than read from the item.
                return HierarchyRootType.TestUnitsAndCases;
            }
        }

        #endregion

        #region IOrderPosition Members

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

        #region IOrderPositionExtended Members

        int IOrderPositionExtended.OrderPositionExtendedItemID
        {
            get
            {
                return ((IOrderPositionExtended)Item).OrderPositionExtendedItemID;
            }
        }

        string IOrderPositionExtended.OrderPositionExtendedItemTypeName
        {
            get
            {
                return ((IOrderPositionExtended)Item).OrderPositionExtendedItemTypeName;
            }
        }

        string IOrderPositionExtended.OrderPositionExtendedItemTableName
        {
            get
            {
                // The table name comes straight from the item's TableName property instead of
                // through the item's own interface implementation.
                return Item.TableName;
            }
        }

        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
        {
            get
            {
                return ((IOrderPositionExtended)Item).ParentOrderPositionItem;
            }
        }

        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
        {
            get
            {
                return ((IOrderPositionExtended)Item).ChildOrderPositionItems;
            }
        }

        /// <summary>
        /// This member is public rather than explicit, so callers can read it directly from the
        /// holder without casting to the interface.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems
        {
            get
            {
                return ((IOrderPositionExtended)Item).SiblingOrderPositionItems;
            }
        }

        string IOrderPositionExtended.ParentHierarchyOrderPositions
        {
            get
            {
                return ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions;
            }
            set
            {
                ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions = value;
            }
        }

        string IOrderPositionExtended.FullOwnHierarchyOrderPositions
        {
            get
            {
                return ((IOrderPositionExtended)Item).FullOwnHierarchyOrderPositions;
            }
        }

        string IOrderPositionExtended.HeadingNumber
        {
            get
            {
                return ((IOrderPositionExtended)Item).HeadingNumber;
            }
            set
            {
                ((IOrderPositionExtended)Item).HeadingNumber = value;
            }
        }

        int IOrderPositionExtended.SiblingIndex
        {
            get
            {
                return ((IOrderPositionExtended)Item).SiblingIndex;
            }
        }

        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }

        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }

        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
        {
            ((IOrderPositionExtended)Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
        }

        Project IOrderPositionExtended.Project
        {
            get
            {
                return Item.Project;
            }
        }

        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }

        #endregion

        /// <summary>
        /// UpdateUI refreshes the menu items first, so each supported command's enabled flag
        /// mirrors the current Enabled state of the matching menu item. Commands not listed here
        /// fall through to the base class.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            var popupMenu = MyPopupMenu;
            popupMenu.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                // Properties additionally requires popup menus to be allowed in this context, the
                // same condition that HandleDoubleClick checks before editing.
                isEnabled = Context.AllowPopupMenus && popupMenu.editTestCaseToolStripMenuItem.Enabled;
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

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = popupMenu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = popupMenu.moveUpToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = popupMenu.moveDownToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Each supported command clicks the same menu item that CheckCommandEnabled reads, so a
        /// command runs exactly the action whose enabled state was shown. Unlisted commands go to
        /// the base class.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editTestCaseToolStripMenuItem.PerformClick();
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

            if (command == AppCommandTypes.MoveUp)
            {
                MyPopupMenu.moveUpToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                MyPopupMenu.moveDownToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            return base.ExecuteCommand(command, args);
        }

        /// <summary>
        /// The base handler runs first. Editing then opens only if popup menus are allowed.
        /// AllowDoubleClick is always true in this class, so the inner check only matters for a
        /// derived class that overrides it.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();

            if (Context.AllowPopupMenus)
            {
                if (AllowDoubleClick)
                {
                    MyPopupMenu.editTestCaseToolStripMenuItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// The caller passes the variants hash it captured before changing the test case. If the
        /// hash after the change is equal (for example "A" and "A"), the variant nodes that already
        /// exist are reloaded in place. If it differs (for example "A" then "B"), the child nodes
        /// are rebuilt. Nothing happens unless the project uses test variants and the current user
        /// shows them in the tree.
        /// </summary>
        public void CheckRefillVariantChildNodes(string variantsHashBefore)
        {
            if (MainHost.Current.CurrentProject.Settings.UseTestVariants &&
                MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowVariants)
            {
                var variantsHashAfter = Item.Variants.CalculateHash();
                if (variantsHashBefore == variantsHashAfter)
                {
                    var node = ConnectedNode;
                    // A placeholder as first child means the variants were never materialised, so
                    // there is nothing to reload. The Count check keeps Nodes[0] from being read
                    // on a node without children.
                    if (node.Nodes.Count > 0 && !TreeView.IsDynamicChildPlaceholderNode(node.Nodes[0]))
                    {
                        // The cast assumes every materialised child is a variant holder, as
                        // DoPopulateOrRefreshChildNodes creates them.
                        foreach (TreeListNode childNode in node.Nodes)
                        {
                            ((TestCaseVariantTreeItemHolder)childNode.Tag).Item.Reload();
                        }
                    }
                }
                else
                {
                    var node = ConnectedNode;
                    var isExpanded = node.Expanded;

                    // A collapsed node that still holds its placeholder has no stale children,
                    // because expanding it later builds the variants from the current data.
                    if (!isExpanded && node.Nodes.Count > 0 && TreeView.IsDynamicChildPlaceholderNode(node.Nodes[0]))
                    {
                        // nothing to do
                    }
                    else
                    {
                        // The node is collapsed, emptied and given a placeholder, so it looks
                        // expandable again and will load the new variant set lazily.
                        node.Expanded = false;
                        node.Nodes.Clear();
                        ExtendedTreeListControl.AddDynamicChildDummyNode(node);

                        // If the user had the node open, the children are rebuilt right away and
                        // the node is expanded again, so the view stays open with the new
                        // variants.
                        if (isExpanded)
                        {
                            CheckRefreshDynamicChildren();
                            node.Expanded = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only when the project uses test variants and the current user shows them. With
        /// either setting off, every mode returns without doing anything, and the
        /// ArgumentOutOfRangeException below is never reached.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            if (MainHost.Current.CurrentProject.Settings.UseTestVariants && 
                MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowVariants)
            {
                switch (childNodesMode)
                {
                    case PopulateChildNodesMode.RealChildren:
                        // Both modes also require the context to display variants and the case to
                        // have more than one variant. A single-variant case therefore gets neither
                        // children nor an expand placeholder.
                        if (Context.DisplayTestCaseVariants && Item.HasMoreThanOneVariant)
                        {
                            foreach (var variant in Item.Variants)
                            {
                                // Each variant gets its own holder, which shares this holder's
                                // context and is attached beneath this node.
                                var tih = new TestCaseVariantTreeItemHolder(Context) { Item = variant };
                                tih.AddToParentNode(ConnectedNode);
                            }
                        }
                        break;

                    case PopulateChildNodesMode.DynamicChildOnly:
                        if (Context.DisplayTestCaseVariants && Item.HasMoreThanOneVariant)
                        {
                            // Only a placeholder is added here, so the real variant nodes are
                            // built later by the RealChildren mode.
                            AddDynamicChildDummyNode();
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(
                            nameof(childNodesMode));
                }
            }
        }

        /// <summary>
        /// Only reordering among test cases is decided here. The answer depends on whether this
        /// target node may be dragged, not on the source nodes. Every other combination of sources
        /// and operations is left to the base class.
        /// </summary>
        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            if (sourceTih.ContainsOnlyTypesOf(typeof(TestCaseTreeItemHolder)))
            {
                if (dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingAfter ||
                    dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingBefore)
                {
                    if (!CanDragMe)
                    {
                        return DragDropEffects.None;
                    }

                    return DragDropEffects.Move;
                }
            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        }

        /// <summary>
        /// The order of steps matters. The nodes are moved in the tree first, then heading numbers
        /// are recalculated asynchronously for the moved holders, and then their parent hierarchy
        /// IDs are recalculated to match their new position.
        /// </summary>
        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);

            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.Asynchronous);

            RecalculateParentHierarchyIds(sourceTih);
        }

        /// <summary>
        /// The base multi-select delete runs before this holder removes and deletes itself.
        /// </summary>
        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();

            RemoveAndDelete();
        }

        /// <summary>
        /// All chained items are fetched once and split into result items and planned test cases.
        /// The latest result is the one with the greatest DateStarted: with results started at t1
        /// &lt; t2, the t2 result supplies date, tester and run path. The two check-mark columns
        /// are added only when they apply, while the three "last" columns are always added, using
        /// DateTime.MinValue or "–" when there are no results. So the returned Data is never empty.
        /// </summary>
        public override AggregateAdditionalColumnDataModel AggregateAdditionalColumnData()
        {
            var queueItem = new AggregateAdditionalColumnDataModel();

            var chainItems = ChainingManager.GetChainedItems(Item, true, true);
            var testCaseResults = chainItems.OfType<PlannedTestCaseResultItem>().ToList();
            var testCasesPlanned = chainItems.OfType<PlannedTestCase>().ToList();

            var lastTestcaseResult = testCaseResults.OrderByDescending(x => x.DateStarted).FirstOrDefault();

            queueItem.TestCaseTreeItemHolder = this;
            // The form handle is null when the holder has no tree view.
            queueItem.FormHandle = TreeView?.GetFormHandleThreadSafe();

            // The keys are the column enum names. UpdateNodeWithAdditionalColumnInfo uses them as
            // column identifiers on the node, so the tree's columns must match these strings.
            if (testCasesPlanned.Any()) queueItem.Data.Add(TestUnitSelectTreeControlColumns.UsedInTestRun.ToString(), "✓");
            if (testCaseResults.Any(x => x.TestResult.Mode == TestResultMode.Successful)) queueItem.Data.Add(TestUnitSelectTreeControlColumns.TestRunSuccess.ToString(), "✓");
            queueItem.Data.Add(TestUnitSelectTreeControlColumns.LastTest.ToString(), lastTestcaseResult?.DateStarted ?? DateTime.MinValue);
            queueItem.Data.Add(TestUnitSelectTreeControlColumns.LastTester.ToString(), lastTestcaseResult?.UserCreated.ToString() ?? "–");
            queueItem.Data.Add(TestUnitSelectTreeControlColumns.LastTestRun.ToString(), lastTestcaseResult?.VisualParentPath ?? "–");

            return queueItem;
        }

        /// <summary>
        /// For the Asynchronous and Queue modes, a thread pool work item builds the data and places
        /// it in the project's AdditionalColumn in-memory queue instead of touching the node. Any
        /// other mode builds the data and writes it onto the node right away.
        /// </summary>
        protected override void AggregateAdditionalColumnData(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
        {
            if (asynchronous == AsynchronousMode.Asynchronous || asynchronous == AsynchronousMode.Queue)
            {
                var message = $"Aggregate column data for '{GetType().Name}' ID {ID}.";
                MainHost.Current.ThreadPoolManager.QueueWorkItem(message, delegate
                {
                    var queueItem = AggregateAdditionalColumnData();
                    LogCentral.Current.Info("[Queue] Enqueueing 'AdditionalColumn' queue item '" + Item.TitleIntelligent + "'.");
                    MainHost.Current.CurrentProject.InMemoryQueueManager.Enqueue(Runtime.Code.BusinessLogic.InMemoryQueueing.InMemoryQueueType.AdditionalColumn, new Runtime.Code.BusinessLogic.InMemoryQueueing.InMemoryQueueItem(queueItem, "AdditionalColumn"), true);
                });
            }
            else
            {
                var queueItem = AggregateAdditionalColumnData();
                UpdateNodeWithAdditionalColumnInfo(queueItem);
            }
        }

        /// <summary>
        /// Adds the additional collumn info to the TreeListNode.
        /// </summary>
        /// <param name="queueItem">The queue item.</param>
        public override void UpdateNodeWithAdditionalColumnInfo(AggregateAdditionalColumnDataModel queueItem)
        {
            // Data from AggregateAdditionalColumnData always holds at least three entries, so this
            // early return only affects models filled elsewhere.
            if (!queueItem.Data.Any())
            {
                LogCentral.Current.Info("[Queue] NOT updating 'AdditionalColumn' queue item '" + Item.TitleIntelligent + "', because no data.");
                return;
            }

            // The node is taken from the holder stored in the model, so the values reach the node
            // the data was built for. A null node means the holder is not in the tree, and nothing
            // is written.
            var node = queueItem.TestCaseTreeItemHolder.ConnectedNode;
            if (node == null)
            {
                LogCentral.Current.Info("[Queue] NOT updating 'AdditionalColumn' queue item '" + Item.TitleIntelligent + "', because not found in tree.");
                return;
            }

            // The write is marshalled to the tree control asynchronously, so this method may
            // return before any value is set.
            FormHelper.SyncOrAsyncInvoke(node.TreeList, AsyncMode.Asynchronous, new Action(delegate
            {
                lock (_updateNodeWithAdditionalColumnInfoLock)
                {
                    LogCentral.Current.Info("[Queue] Updating 'AdditionalColumn' queue item '" + Item.TitleIntelligent + "', found in tree.");
                    try
                    {
                        // BeginUpdate and EndUpdate bracket all cell writes so the tree repaints
                        // once. The finally block ends the update even when a write throws. The
                        // exception is logged and rethrown inside the invoked delegate.
                        node.TreeList.BeginUpdate();
                        foreach (var item in queueItem.Data)
                        {
                            node[item.Key] = item.Value;
                        }
                    }
                    catch (Exception exc)
                    {
                        Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogError(exc);
                        throw;
                    }
                    finally
                    {
                        node.TreeList.EndUpdate();
                    }
                }
            }));
        }
    }
}
