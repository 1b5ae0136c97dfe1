/*
 * Extends a DevExpress tree list with back and forward navigation history, lazily loaded children,
 * pre-order traversal, drag-and-drop and up/down reordering, and bold styling for chosen nodes.
 * Each focus change is reported to the navigation list, and NavigateForward and NavigateBackward
 * select nodes taken back from that list. A lazily loaded node carries one placeholder child.
 * Expanding, traversing or path-matching that node raises RefreshDynamicChildren and then removes
 * the placeholder. Moves first reposition nodes with MoveNode and SetNodeIndex, then write the new
 * order positions and parents to the items held in the node tags. The owning form's handle is
 * cached on the UI thread so that other threads can read it.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomTreeList;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.ExtendedTree;
using MoveDirection = SybeNix.Main.Helper.ExtendedControl.MoveDirection;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
#endregion

namespace SybeNix.Main.Helper.ExtendedTree
{
  public class ExtendedTreeListControl: MyTreeList
  {
    #region Public constants
    #endregion
    #region Non-public constants
    /// <summary>
    /// Windows message for a left-button double click; WndProc compares every incoming message
    /// against it to set WasDoubleClick.
    /// </summary>
    const int WMLbuttondblclk  = 0x0203;
    /// <summary>
    /// Text placed in the first column of a placeholder child. IsDynamicChildPlaceholderNode
    /// recognises placeholders only by comparing display text with this string, so a real node with
    /// exactly this text would be treated as a placeholder.
    /// </summary>
    const string DummyNodeName = "DynamicDummyNodePlaceHolder (4238947928347)";
    #endregion

    #region Public events
    /// <summary>
    /// Raised by UpdateUI, which SelectNodesIntelligent and SelectOneNodeIntelligent call after
    /// they change the selection.
    /// </summary>
    public event EventHandler NeedUpdateUI;
    /// <summary>
    /// Raised by CheckRefreshDynamicChildren while the placeholder is still present; handlers can
    /// append real children to the node in the args, and the placeholder is removed afterwards
    /// either way.
    /// </summary>
    public event EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs> RefreshDynamicChildren;
    /// <summary>
    /// Raised after the placeholder has been removed, so handlers see only the children that were
    /// actually loaded.
    /// </summary>
    public event AfterRefreshExtendedTreeDynamicChildsEventHandler  AfterRefreshExtendedDynamicChildren;
    #endregion

    #region Construction and Destruction
    public ExtendedTreeListControl()
    {
      InitializeComponent();
      // Handlers are attached only at run time, so the designer never runs the dumping or
      // navigation-history code.
      if(!MainHost.IsDesignMode)
      {
        FocusedNodeChanged                += extendedTreeListControl_FocusedNodeChanged;
        SelectionChanged                  += extendedTreeListControl_SelectionChanged;
        NodeCellStyle                     += extendedTreeListControl_NodeCellStyle;
        AfterExpand                       += ExtendedTreeListControl_AfterExpand;
        AfterCollapse                     += ExtendedTreeListControl_AfterCollapse;
      } // if(!MainHost.IsDesignMode)
    } // ExtendedTreeListControl
    #endregion

    #region Non-public event handlers
    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      // Caches the handle on the UI thread so GetFormHandleThreadSafe can return it from other
      // threads; it becomes null while the control has no form.
      _formHandle = FindForm()?.Handle;
    } // OnParentChanged

    protected override void OnLoaded()
    {
      base.OnLoaded();
      _formHandle = FindForm()?.Handle;
    } // OnLoaded

    void ExtendedTreeListControl_AfterCollapse(object sender, NodeEventArgs e)
    {
      // Writes the tree state out for diagnostics; the expand and selection handlers below do the
      // same with their own labels.
      TreeListDumper.Dump(this, "After collapse.");
    } // ExtendedTreeListControl_AfterCollapse

    void ExtendedTreeListControl_AfterExpand(object sender, NodeEventArgs e)
    {
      TreeListDumper.Dump(this, "After expand.");
    } // ExtendedTreeListControl_AfterExpand

    void extendedTreeListControl_SelectionChanged(object sender, EventArgs e)
    {
      TreeListDumper.Dump(this, "Selection changed.");
    } // extendedTreeListControl_SelectionChanged
    #endregion

    #region Public properties
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CanNavigateForward
    {
      get
      {
        return _navigationList.CanNavigateForward;
      } // get
    } // CanNavigateForward


    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CanNavigateBackward
    {
      get
      {
        return _navigationList.CanNavigateBackward;
      } // get
    } // CanNavigateBackward

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string[] CurrentSelectedNodePath
    {
      get
      {
        // Collects texts from the first selected node up to the root, then reverses them so the
        // root comes first. For a root "A" with a selected child "B", the loop yields ["B","A"]
        // and the result is ["A","B"], which SelectNodePath accepts. Returns null when nothing is
        // selected.
        var selectedNodes = SelectedNodes;
        if(selectedNodes != null && selectedNodes.Count > 0)
        {
          var result = new List<string>();

          var node = selectedNodes[0];
          while(node != null)
          {
            result.Add(node.GetNodeText());
            node = node.ParentNode;
          } // while
          result.Reverse();
          if(result.Count > 0)
          {
            return result.ToArray();
          } // if
        } // if

        return null;
      } // get
    } // CurrentSelectedNodePath

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WasDoubleClick
    {
      // Set to true by WndProc on every double-click message; nothing in this class sets it back
      // to false.
      get;
      set;
    } // WasDoubleClick

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    // ReSharper disable once InheritdocConsiderUsage
    public new MyTreeListNodeList SelectedNodes
    {
      get
      {
        // With an empty Selection, single-select mode falls back to the focused node, while
        // multi-select mode returns an empty list even when a node is focused.
        if(Selection.Count <= 0)
        {
          if(OptionsSelection.MultiSelect)
          {
            return new MyTreeListNodeList(this);
          } // if

          if(FocusedNode != null)
          {
            return new MyTreeListNodeList(this) { FocusedNode };
          } // if

          return new MyTreeListNodeList(this);
        } // if

        var result = new MyTreeListNodeList(this);
        for(var i = 0; i < Selection.Count; i++)
        {
          result.Add(Selection[i]);
        } // for
        return result;
      } // get
      protected set
      {
        // The setter replaces the selection completely: it focuses and scrolls to the first given
        // node, and it clears the focus when given null or an empty list.
        ClearSelection();
        if(value != null && value.Count > 0)
        {
          Selection.Add(value);
          FocusedNode = value[0];
          this.MakeNodeVisible(FocusedNode);
        } // if
        else
        {
          FocusedNode = null;
        } // else
      } // set
    } // SelectedNodes

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Font BoldFont
    {
      get
      {
        // Created on first use and reused, so every bold cell shares one Font instance; the style
        // handler relies on this when it compares fonts.
        return _boldFont ?? (_boldFont = SkinHelper.StandardFontBold);
      } // get
    } // BoldFont

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int CheckedNodeCount
    {
      get
      {
        var checkCount = 0;
        // Counts over every node NodesIterator visits; the loop is repeated on each read, so the
        // cost grows with the tree size.
        NodesIterator.DoOperation(delegate(TreeListNode n) {
                                    if(n.Checked)
                                    {
                                      checkCount++;
                                    } // if            
                                  } // delegate
                                 ); // NodesIterator.DoOperation
        return checkCount;
      } // get
    } // CheckedNodeCount

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int TotalNodeCount
    {
      get
      {
        var count = 0;
        NodesIterator.DoOperation(delegate(TreeListNode n) {
                                    count++;
                                  }); // NodesIterator.DoOperation
        return count;
      } // get
    } // TotalNodeCount

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MyTreeListNodeList CheckedNodes
    {
      get
      {
        var result = new MyTreeListNodeList(this);
        NodesIterator.DoOperation(delegate(TreeListNode n) {
                                    if(n.Checked)
                                    {
                                      result.Add(n);
                                    } // if
                                  }); // NodesIterator.DoOperation
        return result;
      } // get
    } // CheckedNodes
    #endregion

    #region Public methods and operators
    public void NavigateForward()
    {
      // While the list returns null and still has entries, it steps forward again and calls
      // DeletePrevious, dropping entries that yield no node, until a node is found or the list is
      // empty.
      var nextNode = _navigationList.NavigateForward();
      while(nextNode == null && !_navigationList.IsEmpty)
      {
        nextNode = _navigationList.NavigateForward();
        _navigationList.DeletePrevious();
      } // while
      if(nextNode != null && !_navigationList.IsEmpty)
      {
        // Selecting the node changes the focus, which reaches NotifyJumpedTo through the
        // FocusedNodeChanged handler; that happens while the list's Ignore flag is set.
        _navigationList.Ignore = true;
        SelectOneNode(nextNode);
        nextNode.EnsureVisible(this);
        _navigationList.Ignore = false;
      } // if
    } // NavigateForward

    public void NavigateBackward()
    {
      // Mirror of NavigateForward: steps backward and calls DeleteNext for each entry that yields
      // no node.
      var previousNode = _navigationList.NavigateBackward();
      while(previousNode == null && !_navigationList.IsEmpty)
      {
        previousNode = _navigationList.NavigateBackward();
        _navigationList.DeleteNext();
      } // while
      if(previousNode != null && !_navigationList.IsEmpty)
      {
        _navigationList.Ignore = true;
        SelectOneNode(previousNode);
        previousNode.EnsureVisible(this);
        _navigationList.Ignore = false;
      } // if
    } // NavigateBackward

    public void ClearNavigationList()
    {
      _navigationList.ClearAll();
    } // ClearNavigationList

    /// <summary>
    /// Removes only the history entries whose node matches the predicate, keeping the rest of the
    /// history.
    /// </summary>
    public void ClearNavigationList(Predicate<TreeListNode> delete)
    {
      _navigationList.ClearOne(delete);
    } // ClearNavigationList

    public static void AddDynamicChildDummyNode(TreeListNode node)
    {
      // The placeholder's text goes into column 0, so a tree without columns cannot hold one and
      // throws instead.
      if(node.TreeList.Columns.Count <= 0)
      {
        throw new Exception(Resources.ExtendedTreeListControl_AddDynamicChildDummyNode_No_columns_);
      } // if
      node.TreeList.AppendNode(new object[1] { DummyNodeName }, node);
    } // AddDynamicChildDummyNode

    public void SelectNodesIntelligent(MyTreeListNodeList nodes)
    {
      // Selects first so the given nodes are current while parents are expanded. The same list is
      // assigned again after the expanding, scrolling and focusing, so those nodes end up selected
      // and the first one focused.
      SelectedNodes = nodes;
      if(nodes != null)
      {
        foreach(var node in nodes)
        {
          if(node != null)
          {
            var parentNode = node.ParentNode;
            if(parentNode != null)
            {
              try
              {
                // Expanding goes through OnBeforeChangeExpanded, so a placeholder under the parent
                // is replaced by loaded children. Only the direct parent is expanded here.
                parentNode.Expanded = true;
              } // try
              catch(NullReferenceException x)
              {
                // Ignore null reference exceptions.
                LogCentral.Current.Warn(x, "Ignoring null reference exception.");
              } // catch
            } // if
            node.EnsureVisible(this);
          } // if
        } // foreach
      } // if
      Focus();
      Select();
      SelectedNodes = nodes;
      UpdateUI();
    } // SelectNodesIntelligent

    public void SelectOneNodeIntelligent(TreeListNode node)
    {
      // Single-node counterpart of SelectNodesIntelligent. A null node clears the selection but
      // still focuses the control and raises NeedUpdateUI.
      SelectOneNode(node);
      if(node != null)
      {
        if(node.ParentNode != null)
        {
          node.ParentNode.Expanded = true;
        } // if
        node.EnsureVisible(this);
      } // if
      Focus();
      Select();
      UpdateUI();
    } // SelectOneNodeIntelligent

    public void SelectOneNode(TreeListNode node)
    {
      MyTreeListNodeList nodes;

      // A null node gives an empty list, which makes the SelectedNodes setter clear both the
      // selection and the focus.
      if(node != null)
      {
        nodes = new MyTreeListNodeList(this);
        nodes.Add(node);
      } // if
      else
      {
        nodes = new MyTreeListNodeList(this);
      } // else

      SelectedNodes = nodes;
    } // SelectOneNode

    public IntPtr? GetFormHandleThreadSafe()
    {
      // On a non-UI thread it returns the cached handle. If none is cached yet, it runs
      // updateFormHandle synchronously on the UI thread first. On the UI thread it reads the
      // handle directly. The result is null when the control has no form.
      if(InvokeRequired)
      {
        if(!_formHandle.HasValue)
        {
          FormHelper.SyncInvoke(this, new Action(updateFormHandle));
        } // if
        return _formHandle;
      } // if

      return FindForm()?.Handle;
    } // GetFormHandleThreadSafe

    public virtual void UpdateUI()
    {
      NeedUpdateUI?.Invoke(this, EventArgs.Empty);
    } // UpdateUI

    public void Traverse(TreeListNode rootNode, ExtendedTreeTraverser traverser)
    {
      // Wraps the delegate in the interface adapter so both overload families share
      // protectDoTraverse.
      Traverse(rootNode, new ExtendedTreeTraverserDelegateWrapper(traverser));
    } // Traverse

    public void Traverse(ExtendedTreeTraverser traverser)
    {
      Traverse(new ExtendedTreeTraverserDelegateWrapper(traverser));
    } // Traverse

    public void Traverse(IExtendedTreeTraverser traverser, object tag = null)
    {
      // Starts at the first root node with sibling walking on, so every root node and its subtree
      // is visited; an empty tree is not traversed.
      if(Nodes.Count > 0)
      {
        protectDoTraverse(Nodes[0], traverser, tag, traverseSiblings: true);
      } // if
    } // Traverse

    public void Traverse(TreeListNode rootNode, IExtendedTreeTraverser traverser, object tag = null)
    {
      // Visits only rootNode and its descendants; siblings of rootNode are not walked.
      protectDoTraverse(rootNode, traverser, tag, traverseSiblings: false);
    } // Traverse

    void protectDoTraverse(TreeListNode treeNode, IExtendedTreeTraverser traverser, object tag, bool traverseSiblings)
    {
      // Re-entrancy guard: a Traverse call made while a traversal runs, for example from a
      // traverser or a refresh handler, returns without visiting anything.
      if(_isTraversing)
      {
        return;
      } // if
      try
      {
        _isTraversing = true;
        doTraverse(treeNode, traverser, tag, traverseSiblings);
      } // try
      finally
      {
        // Reset in finally so an exception thrown by a traverser does not leave every later
        // traversal blocked.
        _isTraversing = false;
      } // finally
    } // protectDoTraverse

    /// <summary>
    /// Pre-order depth-first walk. Only a null node produces Abort here, and an Abort from any
    /// child stops the remaining children and siblings up the whole call chain.
    /// </summary>
    ExtendedTreeTraversalContinueType doTraverse(TreeListNode treeNode, IExtendedTreeTraverser traverser, object tag, bool traverseSiblings)
    {
      if(treeNode != null)
      {
        // Dynamic children are loaded before the traverser sees the node, so the loop below walks
        // real children rather than the placeholder.
        CheckRefreshDynamicChildren(treeNode);

        var traverseInfo = new ExtendedTreeTraverseInfo(treeNode, tag);
        traverser.TraverseNode(traverseInfo);

        // Children and, for the starting node, its following siblings are visited only when the
        // traverser leaves Continue on the info; otherwise this node's subtree is skipped.
        if(traverseInfo.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.Continue)
        {
          if(treeNode.Nodes.Any(node => doTraverse(node, traverser, tag, false) == ExtendedTreeTraversalContinueType.Abort))
          {
            return ExtendedTreeTraversalContinueType.Abort;
          } // if

          // Only the top-level call walks siblings; recursive calls pass false because each
          // parent's children loop already covers its own siblings.
          if(traverseSiblings)
          {
            treeNode = treeNode.NextNode;
            while(treeNode != null)
            {
              if(doTraverse(treeNode, traverser, tag, false) == ExtendedTreeTraversalContinueType.Abort)
              {
                return ExtendedTreeTraversalContinueType.Abort;
              } // if

              treeNode = treeNode.NextNode;
            } // while
          } // if
        } // if

        return ExtendedTreeTraversalContinueType.Continue;
      } // if

      return ExtendedTreeTraversalContinueType.Abort;
    } // doTraverse

    public void SelectNodePath(string[] path)
    {
      // Case-sensitive match. For ["A","B","X"] where "A" and "B" exist but "X" does not, A and B
      // are expanded and B is selected; an empty or null path changes nothing.
      selectNodePath(path, ignoreCase: false);
    } // SelectNodePath

    void selectNodePath(ICollection<string> path, bool ignoreCase)
    {
      if(path != null && path.Count > 0)
      {
        TreeListNode lastNode = null;

        foreach(var text in path)
        {
          var node = findChildNodeByText(lastNode, text, ignoreCase);
          if(node == null)
          {
            break;
          } // if

          lastNode = node;
          // Expanding each matched node loads its dynamic children, although findChildNodeByText
          // already does so before searching.
          lastNode.Expanded = true;
        } // foreach

        if(lastNode != null)
        {
          SelectOneNode(lastNode);
        } // if
      } // if
    } // selectNodePath

    TreeListNode findChildNodeByText(TreeListNode parentNode, string text, bool ignoreCase)
    {
      // With a null parent the root collection is searched; IsDynamicChildPlaceholderNode returns
      // false for null, so no refresh happens there. When texts repeat, the first matching child
      // wins.
      CheckRefreshDynamicChildren(parentNode);

      return (parentNode == null ? Nodes : parentNode.Nodes)
        .FirstOrDefault(node => string.Compare(text, node.GetNodeText(), ignoreCase) == 0);
    } // findChildNodeByText

    /// <summary>
    /// Walks upward from itemToCheck, which is tested first, so a node counts as a child of itself.
    /// Either argument null gives false.
    /// </summary>
    public bool IsChildNodeOf(TreeListNode itemToCheck, TreeListNode potentiallyParentItem)
    {
      if(itemToCheck != null && potentiallyParentItem != null)
      {
        while(itemToCheck != null)
        {
          if(itemToCheck == potentiallyParentItem)
          {
            return true;
          } // if

          itemToCheck = itemToCheck.ParentNode;
        } // while
      } // if

      return false;
    } // IsChildNodeOf

    public void DoDropElement(TreeListNode[] sourceTreeNodes, TreeListNode destinationTreeNode, ExtendedTreeDropOperationType dropOperation)
    {
      if(sourceTreeNodes == null || sourceTreeNodes.Length == 0)
      {
        throw new ArgumentNullException(nameof(sourceTreeNodes));
      } // if
      if(destinationTreeNode == null)
      {
        throw new ArgumentNullException(nameof(destinationTreeNode));
      } // if

      // Sorting and painting are suspended for the whole batch so that each node's move and
      // reindex settle before the tree redraws.
      BeginSort();
      BeginUpdate();
      try
      {
        foreach(var sourceTreeNode in sourceTreeNodes)
        {
          TreeListNode oldParent;
          TreeListNode newParent;
          switch(dropOperation)
          {
            case ExtendedTreeDropOperationType.MoveIntoAsChild:
              oldParent = sourceTreeNode.ParentNode;
              newParent = destinationTreeNode;
              if(oldParent != newParent)
              {
                MoveNode(sourceTreeNode, newParent);
              } // if

              // MoveIntoAsChild appends at the end: count already includes the moved node, so its
              // index becomes the last position.
              var count = newParent.Nodes.Count;
              SetNodeIndex(sourceTreeNode, count);
            break;
            case ExtendedTreeDropOperationType.ReorderAsSiblingBefore:
              oldParent = sourceTreeNode.ParentNode;
              newParent = destinationTreeNode.ParentNode;
              if(oldParent != newParent)
              {
                MoveNode(sourceTreeNode, newParent);
              } // if

              // Before takes the destination's current index. For siblings [A,B,C], dropping C
              // before A sets C to index 0, giving [C,A,B].
              var nodeIndex = GetNodeIndex(destinationTreeNode);
              SetNodeIndex(sourceTreeNode, nodeIndex);
            break;
            case ExtendedTreeDropOperationType.ReorderAsSiblingAfter:
              oldParent = sourceTreeNode.ParentNode;
              newParent = destinationTreeNode.ParentNode;
              if(oldParent != newParent)
              {
                MoveNode(sourceTreeNode, newParent);
              } // if

              // After uses the index following the destination's own index; a node that stands
              // above the destination leaves a gap when it is taken out, so it keeps that index.
              var nodeIndex2 = GetNodeIndex(destinationTreeNode);
              if(GetNodeIndex(sourceTreeNode) > nodeIndex2)
              {
                nodeIndex2++;
              } // if
              SetNodeIndex(sourceTreeNode, nodeIndex2);
            break;
            default:
              throw new ArgumentOutOfRangeException(nameof(dropOperation));
          } // switch

          // When the parent did not change, only one sibling list needs renumbering. Otherwise the
          // new parent is stored and both the old and the new sibling lists are renumbered. A null
          // parent (root level) yields no first child, so RenumberAfterMove does nothing for that
          // list.
          if(oldParent == newParent)
          {
            RenumberAfterMove(safeGetFirstChildNode(oldParent));
          } // if
          else
          {
            SetParentAfterMove(sourceTreeNode, newParent);
            RenumberAfterMove(safeGetFirstChildNode(oldParent));
            RenumberAfterMove(safeGetFirstChildNode(newParent));
          } // else
        } // foreach
      } // try
      finally
      {
        EndUpdate();
        EndSort();
      } // finally
      // Raised after EndUpdate and EndSort, so overrides see the final layout.
      OnMovedElement(new NodesEventArgs(sourceTreeNodes));
    } // DoDropElement

    public void DoMoveElement(TreeListNode treeNode, MoveDirection direction)
    {
      if(treeNode == null)
      {
        throw new ArgumentNullException(nameof(treeNode));
      } // if

      var oldParentNode = treeNode.ParentNode;
      // ReSharper disable once PatternIsPreferred
      var nodes = (oldParentNode == null ? treeNode.TreeList.Nodes : oldParentNode.Nodes);
      // A node without siblings has nowhere to go, so nothing is moved, renumbered or reported.
      if(nodes.Count > 1)
      {
        BeginSort();
        try
        {
          switch(direction)
          {
            case MoveDirection.Up:
              MoveItemUpByOne(treeNode);
            break;
            case MoveDirection.Down:
              MoveItemDownByOne(treeNode);
            break;
            default:
              throw new ArgumentOutOfRangeException(nameof(direction));
          } // switch

          // Passing the moved node itself renumbers its whole sibling list, including the root
          // level, which RenumberAfterMove reads from TreeList.Nodes.
          RenumberAfterMove(treeNode);
          treeNode.SelectNode(treeNode.TreeList);
        } // try
        finally
        {
          EndSort();
        } // finally
        OnMovedElement(new NodesEventArgs(new[] { treeNode }));
      } // if
    } // DoMoveElement

    static TreeListNode safeGetFirstChildNode(TreeListNode node)
    {
      if(node != null && node.Nodes.Count > 0)
      {
        return node.Nodes[0];
      } // if

      return null;
    } // safeGetFirstChildNode

    public static void SetParentAfterMove(TreeListNode treeNodeThatWasMoved, TreeListNode newParentNode)
    {
      // The tag must be a TreeItemHolderBase, because any other tag type throws on the cast. Only
      // items that implement IHierarchy get a new parent, and a new parent whose item is not an
      // IHierarchy is stored as null. The store runs synchronously.
      var changedItemHolder = treeNodeThatWasMoved != null
                                ? (TreeItemHolderBase)treeNodeThatWasMoved.Tag
                                : null;
      var changedItem = changedItemHolder == null ? null : changedItemHolder.Item;
      var hierarchyMember = changedItem as IHierarchy;
      if(hierarchyMember != null)
      {
        var newParentItemHolder = (TreeItemHolderBase)newParentNode?.Tag;
        var newParentItem = newParentItemHolder == null ? null : newParentItemHolder.Item;

        hierarchyMember.SetAndStoreNewParent(newParentItem as IHierarchy, AsynchronousMode.Synchronous);
      } // if
    } // SetParentAfterMove

    /// <summary>
    /// Accepts any node in a sibling list. It assigns 0-based positions in display order and stores
    /// only the ones that changed, on the thread pool. For stored positions [0,2,1], the second
    /// becomes 1 and the third 2, while the first is not stored again.
    /// </summary>
    public static void RenumberAfterMove(TreeListNode treeNodeThatWasMoved)
    {
      // ReSharper disable once PatternIsPreferred
      if (treeNodeThatWasMoved != null)
      {
        // ReSharper disable once PatternIsPreferred
        var nodes = (treeNodeThatWasMoved.ParentNode == null
                     ? treeNodeThatWasMoved.TreeList.Nodes
                     : treeNodeThatWasMoved.ParentNode.Nodes);
        var i = 0;
        foreach(TreeListNode treeNode in nodes)
        {
          // Here the Tag itself is tested, not a holder's Item. Nodes whose tag is not an
          // IOrderPosition are skipped, but they still occupy an index.
          var orderPositionPart = treeNode.Tag as IOrderPosition;
          if(orderPositionPart != null)
          {
            if(orderPositionPart.OrderPosition != i)
            {
              orderPositionPart.OrderPosition = i;
              orderPositionPart.StoreOrderPosition(new OrderPositionStoreInformation {
                                                                                        ThreadPoolManager = MainHost.Current.ThreadPoolManager,
                                                                                        AsynchronousMode  = AsynchronousMode.OnThreadPoolWaitEnd,
                                                                                        PostExecuteCallback = null,
                                                                                        UserValue = null
                                                                                      }); // orderPositionPart.StoreOrderPosition
            } // if
          } // if
          ++i;
        } // foreach

        var testProject = treeNodeThatWasMoved.ParentNode != null ?
                             treeNodeThatWasMoved.ParentNode.Tag as IOrderPositionExtended :
                             null;
        // If the parent's tag is an IOrderPositionExtended, heading numbers are recalculated once
        // on the parent. Otherwise, as at root level, each sibling that implements it recalculates
        // its own.
        if(testProject == null)
        {
          foreach(TreeListNode treeNode in nodes)
          {
            var part = treeNode.Tag as IOrderPositionExtended;
            if(part != null)
            {
              part.RecalculateHeadingNumbers(AsynchronousMode.OnThreadPoolWaitEnd, null);
            } // if
          } // foreach
        } // if
        else
        {
          testProject.RecalculateHeadingNumbers(AsynchronousMode.OnThreadPoolWaitEnd, null);
        } // else
      } // if
    } // RenumberAfterMove

    /// <summary>
    /// Extension point for subclasses, called once after each completed drop or move.
    /// </summary>
    protected virtual void OnMovedElement(NodesEventArgs args)
    {
      // nop
    } // OnMovedElement

    protected void NotifyFocusedNodeChanged(FocusedNodeChangedEventArgs e)
    {
      // Lets subclasses report focus changes to the navigation history the same way the built-in
      // handler does.
      _navigationList.NotifyJumpedTo(e.Node);
    } // NotifyFocusedNodeChanged
    #endregion

    #region Non-public event handlers
    void extendedTreeListControl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      _navigationList.NotifyJumpedTo(e.Node);
      TreeListDumper.Dump(this, "Focused node changed.");
    } // extendedTreeListControl_FocusedNodeChanged
    #endregion

    #region Non-public event handlers
    void extendedTreeListControl_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      // Bold nodes get the shared bold font. For other nodes the font is cleared only when it is
      // that bold font, so a node that lost bold status reverts while other custom fonts are left
      // alone.
      if(_boldNodes.Contains(e.Node))
      {
        e.Appearance.Font = BoldFont;
      } // if
      else
      {
        if(e.Appearance.Font.Equals(BoldFont))
        {
          e.Appearance.Font = null;
        } // if
      } // else
    } // extendedTreeListControl_NodeCellStyle
    #endregion

    #region Non-public methods
    protected override void WndProc(ref Message m)
    {
      if(m.Msg == WMLbuttondblclk)
      {
        // Only records the double click; the message is still passed on to the base control.
        WasDoubleClick = true;
      } // if
      base.WndProc(ref m);
    } // WndProc

    protected override bool OnBeforeChangeExpanded(TreeListNode node, bool newVal)
    {
      // Only expansion loads dynamic children, and it does so before the base runs, so the node
      // opens with its real children; collapsing leaves them untouched.
      if(newVal)
      {
        CheckRefreshDynamicChildren(node);
      } // if
      return base.OnBeforeChangeExpanded(node, newVal);
    } // OnBeforeChangeExpanded

    protected override DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo CreateViewInfo()
    {
      return new MyTreeListViewInfo(this);
    } // CreateViewInfo

    public bool IsDynamicChildPlaceholderNode(TreeListNode node)
    {
      if(node == null)
      {
        return false;
      } // if

      // True both for the placeholder itself and for a node whose first child is the placeholder;
      // only the column 0 display text is compared.
      if(node.GetDisplayText(0) == DummyNodeName)
      {
        return true;
      } // if

      return node.Nodes.Count > 0 &&
             node.Nodes[0] != null &&
             node.Nodes[0].GetDisplayText(0) == DummyNodeName;
    } // IsDynamicChildPlaceholderNode

    public void CheckRefreshDynamicChildren(TreeListNode treeNode)
    {
      if ( IsDynamicChildPlaceholderNode(treeNode) )
      {
        // The placeholder is captured before the event so the removal below targets it, even after
        // handlers have appended children. If no handler adds children, the node ends up with
        // none.
        var placeholderNode = treeNode.Nodes[0];

        var args = new RefreshExtendedTreeDynamicChildrenEventArgs(treeNode);
        OnRefreshDynamicChildren(args);

        placeholderNode.RemoveNode(placeholderNode.TreeList);

        var eventArgs = new AfterRefreshExtendedTreeDynamicChildrenEventArgs(treeNode);
        OnAfterRefreshExtendedDynamicChildren(eventArgs);
      } // if
    } // CheckRefreshDynamicChildren

    protected virtual void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
    {
      RefreshDynamicChildren?.Invoke(this, args);
    } // OnRefreshDynamicChildren

    protected virtual void OnAfterRefreshExtendedDynamicChildren(AfterRefreshExtendedTreeDynamicChildrenEventArgs args)
    {
      AfterRefreshExtendedDynamicChildren?.Invoke(this, args);
    } // OnAfterRefreshExtendedDynamicChildren

    public void CheckAddDummyNode(TreeListNode node)
    {
      // Only a node without children gets a placeholder, so loaded or static children are never
      // mixed with one. A tree without columns throws here.
      if(node.Nodes.Count <= 0)
      {
        AddDynamicChildDummyNode(node);
      } // if
    } // CheckAddDummyNode

    public void ClearSelection()
    {
      // Starts one above the count so the loop runs at least once. Nodes are deselected from the
      // front, and the loop stops as soon as the count no longer shrinks, so a deselect that does
      // not remove its node cannot loop forever. Clear then drops whatever is left.
      var prevSelectedCount = Selection.Count + 1;
      while(Selection.Count > 0 && prevSelectedCount > Selection.Count)
      {
        prevSelectedCount = Selection.Count;
        Selection[0].Selected = false;
      } // while
      Selection.Clear();
    } // ClearSelection

    public void MoveItemUpByOne(TreeListNode item)
    {
      BeginUpdate();
      try
      {
        var itemList = item.ParentNode == null ? Nodes : item.ParentNode.Nodes;
        var nodeIndex = GetNodeIndex(item);

        // Wraps around at the top: for [A,B,C], moving A up gives -1, which becomes 3, so A goes
        // to the end: [B,C,A].
        var newIndex = nodeIndex - 1;
        if(newIndex < 0)
        {
          newIndex = itemList.Count;
        } // if

        SetNodeIndex(item, newIndex);
      } // try
      finally
      {
        EndUpdate();
      } // finally
    } // MoveItemUpByOne

    public void MoveItemDownByOne(TreeListNode item)
    {
      BeginUpdate();
      try
      {
        var itemList = item.ParentNode == null ? Nodes : item.ParentNode.Nodes;
        var nodeIndex = GetNodeIndex(item);

        // Wraps around at the bottom: for [A,B,C], moving C down gives 3, which becomes 0, giving
        // [C,A,B].
        var newIndex = nodeIndex + 1;
        if(newIndex >= itemList.Count)
        {
          newIndex = 0;
        } // if

        SetNodeIndex(item, newIndex);
      } // try
      finally
      {
        EndUpdate();
      } // finally
    } // MoveItemDownByOne

    public void EnsureItemsOrderPositionsSet(object threadPoolManager, object postExecuteCallback = null, AsynchronousMode asynchronousMode = AsynchronousMode.Default, TreeListNode parentNode = null)
    {
      // Makes positions strictly increasing without renumbering values that already increase. For
      // [0,5,5,2,7] the result is [0,5,6,7,8], and only the last three are stored. Every node's
      // Tag must be an IOrderPosition, because other types throw on the cast.
      var previousPosition = -1;
      var items = (parentNode == null) ? Nodes : parentNode.Nodes;

      for(var i = 0; i < items.Count; i++)
      {
        var item = (IOrderPosition)items[i].Tag;

        var testedPosition = item.OrderPosition;
        if(testedPosition <= previousPosition)
        {
          var nextPosition = previousPosition + 1;
          if(item.OrderPosition != nextPosition)
          {
            item.OrderPosition = nextPosition;
            item.StoreOrderPosition(new OrderPositionStoreInformation {
                                              ThreadPoolManager = threadPoolManager,
                                              AsynchronousMode = asynchronousMode,
                                              PostExecuteCallback = postExecuteCallback,
                                              UserValue = null
                                            }); // item.StoreOrderPosition
          } // if
          previousPosition = nextPosition;
        } // if
        else
        {
          previousPosition = testedPosition;
        } // else
      } // for i
    } // EnsureItemsOrderPositionsSet

    public static bool IsNodeChildNodeOf(TreeListNode nodeToTest, TreeListNode potentialParentNode)
    {
      // Searches down through the potential parent's already loaded subtree, unlike IsChildNodeOf,
      // which walks upward. It is true when both are the same node, and potentialParentNode must
      // not be null.
      return nodeToTest == potentialParentNode ||
             potentialParentNode.Nodes.Any(node => IsNodeChildNodeOf(nodeToTest, node));
    } // IsNodeChildNodeOf

    public void SetAllNodesDeepFlatCheck(bool check)
    {
      // Sets the check state of every node NodesIterator visits, at all depths.
      NodesIterator.DoOperation(delegate(TreeListNode n) {
                                  n.Checked = check;
                                }); // NodesIterator.DoOperation
    } // SetAllNodesDeepFlatCheck

    public void SetNodeBold(TreeListNode node)
    {
      // The set ignores duplicates; the bold font shows on the next NodeCellStyle pass for this
      // node.
      _boldNodes.Add(node);
    } // SetNodeBold

    public void SetNodeNonBold(TreeListNode node)
    {
      // Removing a node that is not bold does nothing.
      _boldNodes.Remove(node);
    } // SetNodeNonBold

    public virtual TreeListNode GetTestPlansRootNode()
    {
      // The base tree has no such root; subclasses return their own node.
      return null; // For overriding classes implementation.
    } // GetTestPlansRootNode

    public virtual TreeListNode GetTestUnitsRootNode()
    {
      return null; // For overriding classes implementation.
    } // GetTestUnitsRootNode
    #endregion

    #region Non-public properties
    #endregion

    #region Non-public methods
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      } // if
      base.Dispose(disposing);
    } // Dispose

    void updateFormHandle()
    {
      // Runs on the UI thread through FormHelper.SyncInvoke from GetFormHandleThreadSafe.
      _formHandle = FindForm()?.Handle;
    } // updateFormHandle

    #region Designer created code
    private void InitializeComponent()
    {
      ((ISupportInitialize)(this)).BeginInit();
      SuspendLayout();
      ((ISupportInitialize)(this)).EndInit();
      ResumeLayout(false);
    } // InitializeComponent
    #endregion
    #endregion

    #region Non-public constants
    #endregion

    #region Fields
    #endregion

    #region Non-public fields
    /// <summary>
    /// Nodes drawn bold, keyed by node reference; entries are removed only by SetNodeNonBold.
    /// </summary>
    readonly HashSet<TreeListNode> _boldNodes = new HashSet<TreeListNode>();
    /// <summary>
    /// Back and forward history, fed by focus changes and read by the Navigate methods.
    /// </summary>
    readonly ExtendedTreeNavigationList _navigationList = new ExtendedTreeNavigationList();
    Font _boldFont;
    /// <summary>
    /// Set only while protectDoTraverse runs, blocking nested traversals.
    /// </summary>
    bool _isTraversing;
    /// <summary>
    /// Null until the control has a form, or when the form lookup finds none.
    /// </summary>
    IntPtr? _formHandle;
    IContainer components;
    #endregion
  } // ExtendedTreeListControl
} // SybeNix.Main.Helper.ExtendedTree
