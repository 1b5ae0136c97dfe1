/*
 * Binds one business object (Item) to one DevExpress tree list node, and serves as the shared base
 * for every kind of left-tree holder. The link runs both ways: UpdateToNode sets ConnectedNode and
 * puts the holder in node.Tag, and Parent and TreeView are then read back from the node tree
 * rather than stored. Adding a holder, as root or child, appends a node, binds it through
 * UpdateToNode and then lets the subclass fill in children through DoPopulateOrRefreshChildNodes.
 * Binding registers the node with the tree map locator and raises AfterUpdateToNode. State images
 * can spread upward from a node to its ancestors, and numbering spreads downward through the
 * children. RemoveAndDelete deletes the item, removes its node on the tree's thread and queues a
 * renumbering of the former siblings. Routing, multi-select, drag-drop and dashboard members
 * return neutral defaults that subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.RightArea.Dashboard.Instances;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
using SybeNix.Runtime.Code.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Keys = System.Windows.Forms.Keys;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// ID and Type from ILockable pass through to Item, so Item must be set and must implement
    /// ILockable before they are read, or the cast or access throws.
    /// </summary>
    public abstract class TreeItemHolderBase : IRenderScopeContextProvider, IUICommandRoutingTarget,
                                               IUniqueID, IMultiSelectActions, ILockable
    {
        /// <summary>
        /// Filter that decides whether a child item gets a holder; CheckWantAddTih treats a missing
        /// subscriber as yes.
        /// </summary>
        public delegate bool WantAddItemDelegate(DBObjectBase item, object userState);

        /// <summary>
        /// Filled once by CheckGetPopupMenu and reused for the holder's lifetime; later factory
        /// arguments are ignored.
        /// </summary>
        private TreeItemPopupMenus.TreeItemHolderBasePopupMenu _popupMenu;

        public abstract string HtmlSummaryTemplateRelativeFilePath { get; }
        public abstract TreeItemPopupMenus.TreeItemHolderBasePopupMenu PopupMenu { get; }

        public abstract TreeSelectionType NodeType { get; }
        public abstract int ImageIndex { get; }
        public abstract bool AllowDoubleClick { get; }

        public abstract bool HandleKeyboardShortcut(Keys keys);

        /// <summary>
        /// Only the context is stored here; Item is assigned later by subclasses through its
        /// protected setter.
        /// </summary>
        protected TreeItemHolderBase(TreeItemHolderContext context)
        {
            Context = context;
        }

        /// <summary>
        /// The default Common maps to no dashboard type in GetDashboardType.
        /// </summary>
        public virtual DashboardUsage DashboardUsage
        {
            get { return DashboardUsage.Common; }
        }

        public virtual bool HasDashboard
        {
            get { return false; }
        }

        protected virtual bool BoldFont
        {
            get { return false; }
        }

        public virtual string HtmlDetailsTemplateRelativeFilePath
        {
            get { return null; }
        }

        /// <summary>
        /// Re-entrancy guard for RefreshDynamicChildren, so a refresh started while children are
        /// being rebuilt returns at once instead of recursing.
        /// </summary>
        private bool isInsideRefreshDynamicChilds { get; set; }

        /// <summary>
        /// Called with DynamicChildOnly from PopulateChildNodesWithDynamicPlaceholder and with
        /// RealChildren from RefreshDynamicChildren; SortChildren runs after it in both cases.
        /// </summary>
        protected abstract void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode);
        /// <summary>
        /// When false, NotifyAdded and NotifyRemoved skip the tree map locator, but NotifyAdded
        /// still raises AfterUpdateToNode.
        /// </summary>
        protected virtual bool UseTreeMapLocator => true;

        public DBObjectBase Item { get; protected set; }

        public virtual string Text
        {
            get
            {
                // Null when Item is null or does not implement ITitle; UpdateToNode writes this
                // value into column 0 of the node.
                return (Item as ITitle)?.TitleIntelligent;
            }
        }

        protected int CheckAddIndividualImageToList(string imageHashCode, Func<Image> imageFunc)
        {
            return TreeImageResourceHelper.CheckAddIndividualImageToList(imageHashCode, imageFunc);
        }

        public Color ForeColor
        {
            get { return Color.Empty; }
        }

        public int SelectedImageIndex
        {
            // Mirrors ImageIndex, so a node keeps the same icon when selected.
            get { return ImageIndex; }
        }

        public object Tag { get; set; }

        /// <summary>
        /// Stays null until UpdateToNode gets a node that belongs to a tree; that is the only place
        /// it is assigned.
        /// </summary>
        public TreeListNode ConnectedNode { get; private set; }

        public TreeItemHolderBase Parent
        {
            get
            {
                // Derived from the node tree, so it is null for a root or an unbound holder, and
                // it changes when the node is moved; the cast requires the parent node's Tag to be
                // a holder or null.
                return (TreeItemHolderBase) ConnectedNode?.ParentNode?.Tag;
            }
        }

        public ExtendedTreeListControl TreeView
        {
            get
            {
                // Null while the holder has no node; callers such as SortChildrenNew and
                // SortChildrenDeep use it without a check, so they need a bound holder.
                return (ExtendedTreeListControl) ConnectedNode?.TreeList;
            }
        }

        public TreeItemHolderContext Context { get; }

        internal TestPlansAndRuns.TestRunTreeItemHolder TestRunHolder
        {
            get
            {
                // Walks up from this holder through Parent until one is a TestRunTreeItemHolder,
                // and returns this holder itself if it already is one. For a holder whose
                // grandparent is a test run, the loop runs twice: first the parent (no match),
                // then the grandparent (match). It returns null after passing the root.
                TreeItemHolderBase x = this;
                TestPlansAndRuns.TestRunTreeItemHolder a = x as TestPlansAndRuns.TestRunTreeItemHolder;
                while ((a == null) && (x != null))
                {
                    x = x.Parent;
                    a = x as TestPlansAndRuns.TestRunTreeItemHolder;
                }

                return a;
            }
        }

        internal TestUnitsAndCases.TestCaseTreeItemHolder TestCaseHolder
        {
            get
            {
                // Same upward walk as TestRunHolder, looking for the nearest
                // TestCaseTreeItemHolder, this holder included.
                TreeItemHolderBase x = this;
                TestUnitsAndCases.TestCaseTreeItemHolder a = x as TestUnitsAndCases.TestCaseTreeItemHolder;
                while ((a == null) && (x != null))
                {
                    x = x.Parent;
                    a = x as TestUnitsAndCases.TestCaseTreeItemHolder;
                }

                return a;
            }
        }

        internal TestPlansAndRuns.PlannedTestCaseTreeItemHolder PlannedTestCaseHolder
        {
            get
            {
                // Same upward walk, looking for the nearest PlannedTestCaseTreeItemHolder.
                TreeItemHolderBase x = this;
                TestPlansAndRuns.PlannedTestCaseTreeItemHolder a = x as TestPlansAndRuns.PlannedTestCaseTreeItemHolder;
                while ((a == null) && (x != null))
                {
                    x = x.Parent;
                    a = x as TestPlansAndRuns.PlannedTestCaseTreeItemHolder;
                }

                return a;
            }
        }

        internal TestPlansAndRuns.TestPlanTreeItemHolder TestPlanHolder
        {
            get
            {
                // Same upward walk, looking for the nearest TestPlanTreeItemHolder.
                TreeItemHolderBase x = this;
                TestPlansAndRuns.TestPlanTreeItemHolder a = x as TestPlansAndRuns.TestPlanTreeItemHolder;
                while ((a == null) && (x != null))
                {
                    x = x.Parent;
                    a = x as TestPlansAndRuns.TestPlanTreeItemHolder;
                }

                return a;
            }
        }

        internal TestPlansAndRuns.TestEnvironmentTreeItemHolder TestEnvironmentHolder
        {
            get
            {
                // Same upward walk, looking for the nearest TestEnvironmentTreeItemHolder.
                TreeItemHolderBase x = this;
                TestPlansAndRuns.TestEnvironmentTreeItemHolder a = x as TestPlansAndRuns.TestEnvironmentTreeItemHolder;
                while ((a == null) && (x != null))
                {
                    x = x.Parent;
                    a = x as TestPlansAndRuns.TestEnvironmentTreeItemHolder;
                }

                return a;
            }
        }

        public virtual bool CanDragMe
        {
            get { return false; }
        }

        #region Implementation of ILockable

        public int ID
        {
            get { return ((ILockable) Item).ID; }
        }

        public string Type
        {
            get { return ((ILockable) Item).Type; }
        }

        #endregion Implementation of ILockable

        #region IMultiSelectActions Members

        /// <summary>
        /// Multi-select cut, copy and delete are all off by default; a subclass enables one by
        /// overriding both its Can property and the matching Do method.
        /// </summary>
        public virtual bool MultiSelectCanCut
        {
            get
            {
                return false;
            }
        }

        public virtual bool MultiSelectCanCopy
        {
            get
            {
                return false;
            }
        }

        public virtual bool MultiSelectCanDelete
        {
            get
            {
                return false;
            }
        }

        public virtual void MultiSelectDoCut()
        {
        }

        public virtual void MultiSelectDoCopy()
        {
        }

        public virtual void MultiSelectDoDelete()
        {
        }

        #endregion IMultiSelectActions Members

        /// <summary>
        /// The public, parameterless form only returns an empty model; the overloads taking a
        /// thread pool and mode are the ones UpdateToNode and AddToParentNode call.
        /// </summary>
        public virtual AggregateAdditionalColumnDataModel AggregateAdditionalColumnData()
        {
            return new AggregateAdditionalColumnDataModel();
        }

        object[] IRenderScopeContextProvider.SelectedObjectTypes
        {
            get
            {
                // Describes the selection as a single entry, this holder's NodeType, to match the
                // single item in SelectedObjects.
                return new object[] {NodeType};
            }
        }

        DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects
        {
            get
            {
                // A fresh collection holding only Item on every read.
                var a = new DBObjectBaseCollection();
                a.Add(Item);
                return a;
            }
        }

        #region IUICommandRoutingTarget Members

        public virtual UICommandResultInformation CheckCommandEnabled(ref bool isEnabled,
                                                                      UICommand command,
                                                                      UICommandEventArgs args)
        {
            // Leaves isEnabled untouched and returns ContinueRouting, so the command goes on to
            // the next routing target.
            return UICommandResultInformation.ContinueRouting;
        }

        public virtual UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            return UICommandResultInformation.ContinueRouting;
        }

        public virtual void UpdateUI()
        {
        }

        public System.Windows.Forms.Control ObservableControl
        {
            get
            {
                // Null here, and DoLongBooleanOperation passes this value as the progress window's
                // owner.
                return null;
            }
        }

        public virtual Guid UniqueID
        {
            get
            {
                // Guid.Empty when no item is set.
                return Item?.UniqueID ?? Guid.Empty;
            }
        }
        #endregion IUICommandRoutingTarget Members

        public event WantAddItemDelegate WantAddItem;

        protected bool CheckWantAddTih(DBObjectBase item, object userState = null)
        {
            // Copies the event to a local before testing and calling it. With several subscribers,
            // the multicast call returns only the last handler's answer.
            var a = WantAddItem;
            return a == null || a(item, userState);
        }

        private void copyFromParent(TreeItemHolderBase parent)
        {
            // Copies all of the parent's AfterUpdateToNode handlers onto this holder, so listeners
            // attached to an ancestor also hear about nodes added below it.
            var handler = parent.AfterUpdateToNode;
            if (handler != null)
            {
                AfterUpdateToNode += handler;
            }
        }

        public virtual void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            // Overrides build on this base step, which points the dashboard at Item and empties
            // its cumulated grid.
            information.ObjectToDisplay = Item;
            information.Grid.CumulatedTable.Clear();
        }

        protected static Type GetDashboardType(DashboardUsage usage)
        {
            // None and Common mean no special dashboard (null), the two test-run usages map to
            // their dashboard classes, and any other value throws.
            switch (usage)
            {
                case DashboardUsage.None:
                case DashboardUsage.Common:
                    return null;

                case DashboardUsage.FullTestRun:
                    return typeof (FullTestRunDashboard);

                case DashboardUsage.SimpleTestRun:
                    return typeof (SimpleTestRunDashboard);

                default:
                    throw new ArgumentOutOfRangeException("usage");
            }
        }

        public int GetOrderPositionForNewItem(Type type)
        {
            return DBObjectBase.GetOrderPositionForNewItem(type);
        }

        protected delegate TreeItemPopupMenus.TreeItemHolderBasePopupMenu CreatePopupMenu();

        protected TreeItemPopupMenus.TreeItemHolderBasePopupMenu CheckGetPopupMenu(CreatePopupMenu createPopupMenu)
        {
            // On first use the factory builds a menu, Context subscribers may swap it through
            // NeedPopupMenuEventArgs, and whatever they leave is cached and has its items created
            // once.
            if (_popupMenu == null)
            {
                var npm = new NeedPopupMenuEventArgs {PopupMenu = createPopupMenu()};
                Context.NotifyNeedPopupMenu(npm);

                _popupMenu = npm.PopupMenu;
                _popupMenu.CheckCreateMenuItems();
            }

            return _popupMenu;
        }

        public void AddToTreeViewAsRoot(DevExpress.XtraTreeList.TreeList treeView)
        {
            // The column text is only a temporary marker; UpdateToNode overwrites column 0 with
            // Text right after. The holder goes in as the node's tag.
            TreeListNode node = treeView.AppendNode(new object[] {string.Format("[Just added root, {0}]", DateTime.Now.Ticks)}, null, this);

            TreeListDumper.Dump(treeView, "After adding root node.");

            if (BoldFont)
            {
                ((ExtendedTreeListControl) node.TreeList).SetNodeBold(node);
            }

            // Binding must come before PopulateChildNodesWithDynamicPlaceholder, which clears and
            // fills ConnectedNode; before binding, that property is still null.
            UpdateToNode(MainHost.Current.ThreadPoolManager, node, AsynchronousMode.Default);

            TreeListDumper.Dump(treeView, "After adding root node, after updating to node.");

            PopulateChildNodesWithDynamicPlaceholder();

            TreeListDumper.Dump(treeView, "After populating childs with dynamic placeholder upon adding root node.");
        }

        public TreeListNode AddToParentNode(TreeListNode parentNode)
        {
            // Only a child that is not loaded yet is added: one that the parent's expand has just
            // loaded from the store keeps its node.
            foreach (TreeListNode loaded in parentNode.Nodes)
            {
                // Matching needs a saved item (ID above zero) with the same UniqueID, so new
                // unsaved items are always appended. When a match is found, this holder is not
                // bound to that node and gets no parent handlers.
                if (Item != null && Item.ID > 0 && (loaded.Tag as TreeItemHolderBase)?.Item?.UniqueID == Item.UniqueID) return loaded;
            }

            // Done before UpdateToNode so that the parent's handlers already receive the
            // AfterUpdateToNode raised for this new child.
            copyFromParent((TreeItemHolderBase) parentNode.Tag);

            TreeListNode node = parentNode.TreeList.AppendNode(new object[] {string.Format("[Just appended as child, {0}]", DateTime.Now.Ticks)}, parentNode, this);

            TreeListDumper.Dump(node.TreeList, "After adding node to parent node.");

            if (BoldFont)
            {
                ((ExtendedTreeListControl) node.TreeList).SetNodeBold(node);
            }

            UpdateToNode(MainHost.Current.ThreadPoolManager, node, AsynchronousMode.Default);

            TreeListDumper.Dump(node.TreeList, "After adding node to parent node, after updating to node.");

            PopulateChildNodesWithDynamicPlaceholder();

            TreeListDumper.Dump(node.TreeList, "After populating childs with dynamic placeholder upon adding node to parent node.");

            UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.Default);
            // Additional column data is only gathered when the context shows those columns, the
            // same test UpdateToNode uses.
            if (Context.ShowAdditionalColumns)
            {
                AggregateAdditionalColumnData(MainHost.Current.ThreadPoolManager, AsynchronousMode.Default);
            }
            return node;
        }

        protected virtual IOrderPositionExtended OrderPositionExtendedObject
        {
            get
            {
                // Null when Item does not implement IOrderPositionExtended; subclasses can supply
                // a different object.
                return Item as IOrderPositionExtended;
            }
        }

        public void SortChildren()
        {
            doSortChildren(true, AsynchronousMode.Default);
        }

        public void SortChildrenNew()
        {
            // Reloads every child's Item first, so the comparison sees current stored values. It
            // then sorts by the items' own IComparable and moves each node to its sorted position.
            var nodes = new MyTreeListNodeList(ConnectedNode.Nodes);

            nodes.ForEach(x => ((TreeItemHolderBase) x.Tag).Item.Reload());
            nodes.Sort(
                (x, y) =>
                    {
                        var a = ((TreeItemHolderBase) x.Tag).Item as IComparable;
                        var b = ((TreeItemHolderBase) y.Tag).Item as IComparable;

                        if ((a == null) || (b == null))
                            return 0;

                        return a.CompareTo(b);
                    });

            TreeView.BeginUpdate();
            for (int i = 0; i < nodes.Count; i++)
            {
                // Indexes are set from 0 upward in sorted order. For children sorted as C, A, B, C
                // is moved to 0, then A to 1, then B to 2. The Begin and End update pair keeps the
                // tree from redrawing after each move.
                TreeView.SetNodeIndex(nodes[i], i);
            }

            TreeView.EndUpdate();
        }

        public void CheckRefreshDynamicChildren()
        {
            CheckRefreshDynamicChildren(ConnectedNode);
        }

        /// <summary>
        /// Left to the tree control, which decides whether the given node's dynamic children need
        /// refreshing.
        /// </summary>
        public void CheckRefreshDynamicChildren(TreeListNode node)
        {
            TreeView.CheckRefreshDynamicChildren(node);
        }

        public void PopulateChildNodesWithDynamicPlaceholder()
        {
            // Collapses the node and drops its current children so the subclass fills an empty
            // node. An unbound holder skips this step but still asks the subclass to populate.
            if (ConnectedNode != null)
            {
                ConnectedNode.Expanded = false;
                ConnectedNode.Nodes.Clear();
            }

            DoPopulateOrRefreshChildNodes(PopulateChildNodesMode.DynamicChildOnly);

            SortChildren();
        }

        public void RefreshDynamicChildren()
        {
            // The flag is reset in finally, so an exception from the subclass does not block later
            // refreshes.
            if (!isInsideRefreshDynamicChilds)
            {
                isInsideRefreshDynamicChilds = true;
                try
                {
                    DoPopulateOrRefreshChildNodes(PopulateChildNodesMode.RealChildren);
                    SortChildren();
                }
                finally
                {
                    isInsideRefreshDynamicChilds = false;
                }
            }
        }

        protected bool DoLongBooleanOperation(Func<bool> operation, string text = null)
        {
            var result = false;
            // The progress window cannot be cancelled and is shown only when the work runs longer
            // than the default delay.
            var pParams = new BackgroundWorkerLongProgressGuiParameters();
            pParams.OwnerForm = ObservableControl;
            pParams.CancellationMode = ProgressCancellationMode.NotCancelable;
            pParams.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
            pParams.Text = text;
            // The operation's value reaches the caller only through the captured local, which
            // stays false unless the worker ran and returned true before the using block ends.
            pParams.Worker = (a, b) => { result = operation(); };

            using (new BackgroundWorkerLongProgressGui(pParams))
            {
            }

            return result;
        }

        private void doSortChildren(bool beginUpdate, AsynchronousMode asynchronous)
        {
        }

        public void SortChildrenDeep()
        {
            // The finally block calls EndSort even if a child throws. Each child's
            // SortChildrenDeep opens its own nested BeginSort and EndSort pair inside this one.
            TreeView.BeginSort();
            try
            {
                doSortChildrenDeep(AsynchronousMode.Default);
            }
            finally
            {
                TreeView.EndSort();
            }
        }

        private void doSortChildrenDeep(AsynchronousMode asynchronous)
        {
            doSortChildren(false, asynchronous);
            // Recurses once per level, so the depth of the calls equals the depth of the subtree.
            foreach (TreeListNode child in ConnectedNode.Nodes)
            {
                ((TreeItemHolderBase) child.Tag).SortChildrenDeep();
            }
        }

        internal virtual int PerformSortComparison(TreeItemHolderBase a, TreeItemHolderBase b)
        {
            // Order of preference: the holders' own IComparable, then the items' IComparable, then
            // Text. For example, "alpha" against "Beta" falls through to the text compare and
            // gives a negative result because case is ignored.
            if (a is IComparable && b is IComparable)
            {
                return ((IComparable) a).CompareTo((IComparable) b);
            }

            if (a.Item is IComparable && b.Item is IComparable)
            {
                return ((IComparable) a.Item).CompareTo((IComparable) b.Item);
            }

            // REMARK: If the Item directly, the list will be instantly modified and the XtraTreeList complaints about event handling
            return string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase);
        }

        public void UpdateToNode(AsynchronousMode asynchronous = AsynchronousMode.Default)
        {
            // Rebinds to the current ConnectedNode, so for a holder that was never bound it
            // returns without doing anything.
            UpdateToNode(MainHost.Current.ThreadPoolManager, ConnectedNode, asynchronous);
        }

        /// <summary>
        /// Raised at the end of every UpdateToNode that reaches a node in a tree, including
        /// re-updates of an already bound node.
        /// </summary>
        public event EventHandler<AfterUpdateToNodeEventArgs> AfterUpdateToNode;

        protected virtual void UpdateToNode(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
        {
            // A node that is null or not in a tree leaves the holder unchanged.
            if (node?.TreeList == null)
            {
                return;
            }

            // Both links must be set first: NotifyAdded reads the holder from node.Tag, and the
            // additional-column overload works on ConnectedNode.
            ConnectedNode = node;
            node.Tag = this;
            node[0] = Text;
            node.ImageIndex = ImageIndex;
            node.SelectImageIndex = SelectedImageIndex;
            UpdateNodeStateImage(threadPoolManager, asynchronous);
            if (Context.ShowAdditionalColumns)
            {
                // This call uses the host's pool and Default mode, whatever values were passed in.
                AggregateAdditionalColumnData(MainHost.Current.ThreadPoolManager, AsynchronousMode.Default);
            }

            NotifyAdded(node);
        }

        public void NotifyAdded(TreeListNode node)
        {
            // The holder is read from the node's Tag, which can be a different holder; the locator
            // check uses that holder's setting, but the event is raised on this one.
            var tih = (TreeItemHolderBase) node.Tag;
            DBObjectBase obj = tih.Item;
            if (TreeView is CoreMainTreeControlNew tv && tih.UseTreeMapLocator)
            {
                tv.TreeMapLocator.NotifyAdded(node, obj);
            }

            AfterUpdateToNode?.Invoke(this, new AfterUpdateToNodeEventArgs(node));
        }

        public void NotifyRemoved(TreeListNode node)
        {
            var tih = (TreeItemHolderBase) node.Tag;
            DBObjectBase obj = tih.Item;
            if (TreeView is CoreMainTreeControlNew tv && tih.UseTreeMapLocator)
            {
                // Runs on the tree's thread through SyncInvoke. The node must still carry its
                // holder in Tag, so callers notify before removing the node.
                tv.SyncInvoke(() => tv.TreeMapLocator.NotifyRemoved(obj));
            }
        }

        public virtual void NotifySelected()
        {
            // Selecting a node gives the item a chance to reload if it was changed elsewhere.
            Item?.CheckReloadIfModified();
        }

        internal virtual void UpdateNodeStateImage(object threadPoolManager, AsynchronousMode asynchronous = AsynchronousMode.Default)
        {
            updateNodeStateImage(threadPoolManager, ConnectedNode, asynchronous);
        }

        private void updateNodeStateImage(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
        {
            if (node != null)
            {
                // Propagation to the parent is only considered when this node had no state image
                // before (index 0 or below). In AlwaysAsynchronous or Default mode it then always
                // goes up; in any other mode it goes up only if the index changed. For example, -1
                // becoming 3 in another mode goes up, while a node that already showed 2 never
                // does.
                int nodeStateImageBeforeSet = getTestResultNodeStateImage(node);

                DoUpdateNodeStateImage(threadPoolManager, node, asynchronous);

                int nodeStateImageAfterSet = getTestResultNodeStateImage(node);

                if ((nodeStateImageBeforeSet <= 0))
                {
                    if ((asynchronous == AsynchronousMode.AlwaysAsynchronous) ||
                        (asynchronous == AsynchronousMode.Default) ||
                        (nodeStateImageBeforeSet != nodeStateImageAfterSet))
                    {
                        if (DoesStateImageAffectParentStateImage())
                        {
                            var parentNode = node.ParentNode;
                            (parentNode?.Tag as TreeItemHolderBase)?.updateNodeStateImage(threadPoolManager, parentNode, asynchronous);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Override to return false to stop upward state-image updates at this node.
        /// </summary>
        protected virtual bool DoesStateImageAffectParentStateImage()
        {
            return true;
        }

        private static int getTestResultNodeStateImage(TreeListNode node)
        {
            // A value of -1 means no state image, as set by SetTestResultNodeStateImage.
            return node.StateImageIndex;
        }

        private void AggregateAdditionalColumnData(object threadPoolManager, AsynchronousMode asynchronous)
        {
            AggregateAdditionalColumnData(threadPoolManager,
                                          ConnectedNode,
                                          asynchronous);
        }

        protected virtual void AggregateAdditionalColumnData(object threadPoolManager,
                                                            TreeListNode node,
                                                            AsynchronousMode asynchronous)
        {
        }

        public virtual void UpdateNodeWithAdditionalColumnInfo(AggregateAdditionalColumnDataModel queueItem)
        {
        }

        protected virtual void DoUpdateNodeStateImage(object threadPoolManager, TreeListNode node,
                                      AsynchronousMode asynchronous)
        {
            // Only items implementing ITestResultAware get a state image; for other items the node
            // is left as it is.
            var tih = node.Tag as TreeItemHolderBase;
            if (tih?.Item is ITestResultAware testResultAware)
            {
                // Captured once, so the queued work uses the same project as this call even if the
                // current project changes meanwhile.
                Project thisProject = MainHost.Current.CurrentProject;
                if ((asynchronous == AsynchronousMode.AlwaysAsynchronous) ||
                        (asynchronous == AsynchronousMode.Default))
                {
                    // A node with no image shows the empty result at once, so it has an icon until
                    // the queued update finishes.
                    if (getTestResultNodeStateImage(node) <= 0)
                    {
                        SetTestResultNodeStateImage(node, TestResult.GetEmpty(thisProject));
                    }

                    // The final image is not set here: the work item only queues the item on the
                    // project's in-memory StateImage queue.
                    MainHost.Current.ThreadPoolManager.QueueWorkItem(
                        string.Format("Update state image for '{0}' ID {1}.", tih.Item.GetType().Name, tih.Item.ID),
                        a =>
                        {
                            if (testResultAware.GetCumulatedTestResult() == null)
                            {
                                TestResultCumulationInfo.Create(TestResult.GetEmpty(thisProject));
                            }

                            thisProject.InMemoryQueueManager.Enqueue(InMemoryQueueType.StateImage,
                                                                     new InMemoryQueueItem(testResultAware, "StateImage"));
                        }
                        );
                }
                else
                {
                    // Any other mode computes the image right away, using an empty result when the
                    // item has no cumulated result.
                    TestResultCumulationInfo tResultCumulatedInfo = testResultAware.GetCumulatedTestResult() ??
                                                                    TestResultCumulationInfo.Create(TestResult.GetEmpty(thisProject));
                    SetTestResultNodeStateImage(node, tResultCumulatedInfo.TestResult);
                }
            }
        }

        protected static void SetTestResultNodeStateImage(TreeListNode node, TestResult result)
        {
            // A missing result or an image key with no mapped index both clear the state image to
            // -1.
            if (result == null)
            {
                node.StateImageIndex = -1;
                return;
            }
            var stateImageIndex = TreeImageResourceHelper.MapStateImageKeyToImageIndex(result.ImageKey);
            if (stateImageIndex < 0)
            {
                node.StateImageIndex = -1;
            }
            else
            {
                node.StateImageIndex = stateImageIndex;
            }
        }

        /// <summary>
        /// Adds a dynamic child marker (dummy node) to this node.
        /// </summary>
        protected void AddDynamicChildDummyNode()
        {
            ExtendedTreeListControl.AddDynamicChildDummyNode(ConnectedNode);
        }

        public virtual void HandleDoubleClick()
        {
        }

        public void IntelligentUpdateChildNodeNumbering(AsynchronousMode asynchronous = AsynchronousMode.Default)
        {
            if (MainHost.Current.CurrentProject.Settings.ShowNumbersInTree)
            {
                // Does nothing unless the current project shows numbers in the tree.
                IntelligentUpdateChildNodeNumbering(ConnectedNode.Nodes, asynchronous);
            }
        }

        private static void IntelligentUpdateChildNodeNumbering(TreeListNodes nodes, AsynchronousMode asynchronous)
        {
            foreach (TreeListNode node in nodes)
            {
                var tih = (TreeItemHolderBase) node.Tag;
                (tih?.Item as IOrderPositionExtended)?.RecalculateHeadingNumbers(asynchronous, () => tih.TreeView.AsyncInvoke(() =>
                {
                    if (tih.Item is IAutoNumbering)
                    {
                        tih.UpdateToNode(asynchronous);
                    }

                    TreeListNodes childs = tih.ConnectedNode.Nodes;
                    if (childs.Count > 0)
                    {
                        IntelligentUpdateChildNodeNumbering(childs, asynchronous);
                    }
                }));
            }
        }

        public void IntelligentUpdateNodeNumbering(AsynchronousMode asynchronous = AsynchronousMode.Default)
        {
            // With no source, only this holder's siblings are renumbered.
            IntelligentUpdateNodeNumbering((TreeItemHolderBase) null, asynchronous);
        }

        public void IntelligentUpdateNodeNumbering(IEnumerable<TreeItemHolderBase> sourceTih, AsynchronousMode asynchronous = AsynchronousMode.Default)
        {
            // A null or empty collection renumbers nothing; otherwise each holder in it is used as
            // the source in turn.
            if (sourceTih != null)
            {
                foreach (var tih in sourceTih)
                {
                    IntelligentUpdateNodeNumbering(tih, asynchronous);
                }
            }
        }

        public void RecalculateParentHierarchyIds(TreeItemHolderBaseCollection sourceTih)
        {
            // The IHierarchy test is made on the holder itself, not on its Item.
            foreach (TreeItemHolderBase nodeTih in sourceTih)
            {
                (nodeTih as IHierarchy)?.RecalculateParentHierarchyIDs();
            }
        }

        public void IntelligentUpdateNodeNumbering(TreeItemHolderBase sourceTih, AsynchronousMode asynchronous)
        {
            // Renumbers through the parent, so all siblings get new numbers, not just this node;
            // this needs an auto-numbered item in a loaded project that shows numbers.
            if ((Item is IAutoNumbering) && (Item.Project != null) && Item.Project.IsLoaded && (Item.Project.Settings != null) && Item.Project.Settings.ShowNumbersInTree)
            {
                ((TreeItemHolderBase) ConnectedNode?.ParentNode?.Tag)?.IntelligentUpdateChildNodeNumbering(asynchronous);
                if (ConnectedNode != null)
                {
                    // A source under a different parent also has its own siblings renumbered. A
                    // source under the same parent is skipped, because that sibling set was just
                    // covered.
                    if ((sourceTih != null) && (sourceTih.ConnectedNode != null) && (ConnectedNode.ParentNode != sourceTih.ConnectedNode.ParentNode))
                    {
                        sourceTih.IntelligentUpdateNodeNumbering(asynchronous);
                    }
                }
            }
        }

        public void RemoveAndDelete()
        {
            // Node and parent are captured before anything is removed, because Parent is derived
            // from the node tree and is lost once the node is gone.
            TreeListNode item = ConnectedNode;
            TreeItemHolderBase parent = Parent;

            Item.Delete();
            if (TreeView != null)
            {
                TreeView.SyncInvoke(() =>
                {
                    // Drops navigation entries for this item's ID, then notifies the locator while
                    // the Tag is still readable, and only then removes the node.
                    TreeView.ClearNavigationList(arg => arg?.Tag is TreeItemHolderBase a && (a.Item != null) && (a.Item.ID == Item.ID));
                    NotifyRemoved(item);
                    item.RemoveNode(TreeView);
                });

                // When the holder has no tree view, only the item is deleted and nothing is
                // renumbered.
                MainHost.Current.ThreadPoolManager.QueueWorkItem(
                    string.Format("Removing and deleting node for '{0}', ID '{1}'.", Item.GetType().Name, Item.ID),
                    a =>
                    {
                        // Renumbering is queued to the thread pool.
                        // Renumbering is marshalled back to the parent's tree thread.
                        parent?.ConnectedNode.TreeList.SyncInvoke(() => parent.IntelligentUpdateChildNodeNumbering(AsynchronousMode.Default));
                    });
            }
        }

        public void RemoveOnly()
        {
            // Removes the node and its locator entry but keeps the item. Unlike RemoveAndDelete,
            // it does not clear navigation, does not renumber and does not switch threads.
            TreeListNode node = ConnectedNode;
            NotifyRemoved(ConnectedNode);
            node.RemoveNode(TreeView);
        }

        public virtual System.Windows.Forms.DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // Drop is refused by default; subclasses override this and HandleDropOntoMe together.
            return System.Windows.Forms.DragDropEffects.None;
        }

        public virtual void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
        }
    }
}
