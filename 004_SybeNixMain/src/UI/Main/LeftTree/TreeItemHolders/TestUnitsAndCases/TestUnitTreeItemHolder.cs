/*
 * A tree node holder for a TestUnit in the left tree. CheckCommandEnabled refreshes the unit's
 * context menu strip and copies each matching item's Enabled flag to the app command.
 * ExecuteCommand clicks the same item, so commands and menu clicks share one handler. Children
 * load lazily: first a single placeholder is added if children exist, and expanding fills real
 * holders for child units and, if the context allows it, test cases, filtered by the current
 * user's permissions. The order-position and hierarchy interface members forward to the wrapped
 * TestUnit, except RootType, which is fixed to Pool. It also handles drag and drop and
 * multi-select delete.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using ZetaAsync;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases;
using SybeNix.RuntimeWindowsMain.Code.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips;
using SybeNix.Runtime.Code.BusinessLogic.ThreadPool;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases
{
  using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

  public class TestUnitTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended, IOrderPosition, IHierarchy
  {
    public TestUnitTreeItemHolder(TreeItemHolderContext context)
      : base(context)
    {
    }

    public override UICommandResultInformation CheckCommandEnabled(
      ref bool isEnabled,
      UICommand command,
      UICommandEventArgs args)
    {
      // UpdateUI runs before any Enabled flag is read, so the values copied into isEnabled are
      // freshly computed, not left over from the last time the menu opened.
      TestUnitTreeContextMenuStrip tucms = MyContextMenuStrip;
      tucms.UpdateUI();

      #region Edit

      if (command == AppCommandTypes.Properties)
      {
        // Properties also needs the context to allow context menu strips. The other commands only
        // mirror their menu item.
        isEnabled = Context.AllowContextMenuStrips && tucms.editTestUnitToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Cut)
      {
        isEnabled = tucms.cutToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Copy)
      {
        isEnabled = tucms.copyToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Paste)
      {
        isEnabled = tucms.pasteToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Delete)
      {
        isEnabled = tucms.deleteToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }

      #endregion

      #region Arrange elements

      if (command == AppCommandTypes.MoveUp)
      {
        isEnabled = tucms.moveUpToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.MoveDown)
      {
        isEnabled = tucms.moveDownToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }

      #endregion

      // Commands not handled here go to the base class.
      return base.CheckCommandEnabled(ref isEnabled, command, args);
    }

    public override UICommandResultInformation ExecuteCommand(
      UICommand command,
      UICommandEventArgs args)
    {
      #region Edit

      if (command == AppCommandTypes.Properties)
      {
        // PerformClick runs the same Click handler as choosing the item in the menu.
        MyContextMenuStrip.editTestUnitToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Cut)
      {
        MyContextMenuStrip.cutToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Copy)
      {
        MyContextMenuStrip.copyToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Paste)
      {
        MyContextMenuStrip.pasteToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.Delete)
      {
        MyContextMenuStrip.deleteToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      #endregion

      #region Arrange elements

      if (command == AppCommandTypes.MoveUp)
      {
        MyContextMenuStrip.moveUpToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      if (command == AppCommandTypes.MoveDown)
      {
        MyContextMenuStrip.moveDownToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      #endregion

      return base.ExecuteCommand(command, args);
    }

    public TreeListNode AddToTreeView(TreeList treeView)
    {
      // Appends a root-level node (null parent) with one empty data cell, and stores this holder
      // as the node's tag.
      TreeListNode newNode = treeView.AppendNode(new object[1], null, this);

      // The cast assumes the tree is an ExtendedTreeListControl, and throws InvalidCastException
      // for any other TreeList.
      if (BoldFont)
      {
        ((ExtendedTreeListControl) newNode.TreeList).SetNodeBold(newNode);
      }

      // The update runs in asynchronous mode, so this method can return before the node's contents
      // are filled in.
      UpdateToNode(Host.Current.ThreadPoolManager, newNode, AsynchronousMode.Asynchronous);
      // Adds only a placeholder here. Real children are built by DoPopulateOrRefreshChildNodes in
      // RealChildren mode.
      PopulateChildNodesWithDynamicPlaceholder();
      return newNode;
    }

    public override string HtmlSummaryTemplateRelativeFilePath
    {
      get { return @"testunit\main-summary.html"; }
    }

    #region IOrderPosition Members

    public TestUnitTreeContextMenuStrip MyContextMenuStrip
    {
      // Casts the strip from ContextMenuStrip. That holds as long as the factory below creates a
      // TestUnitTreeContextMenuStrip.
      get { return (TestUnitTreeContextMenuStrip) ContextMenuStrip; }
    }

    public override TreeItemHolderBaseContextMenuStrip ContextMenuStrip
    {
      get
      {
        // Passes CheckGetContextMenuStrip a factory that builds the strip for this holder.
        return CheckGetContextMenuStrip(() =>
        {
          return
            new TestUnitTreeContextMenuStrip
              (this);
        });
      }
    }

    public override void HandleDoubleClick()
    {
      base.HandleDoubleClick();
      // A double click opens the unit's properties only when the context allows menus and
      // AllowDoubleClick is true. The base handling runs first in every case.
      if (Context.AllowContextMenuStrips && AllowDoubleClick)
      {
        MyContextMenuStrip.editTestUnitToolStripMenuItem.PerformClick();
      }
    }

    public override bool AllowDoubleClick
    {
      get
      {
        // When the user's project setting turns on intelligent double-click, this holder's own
        // double-click action is turned off.
        if (Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
        {
          return false;
        }
        return true;
      }
    }

    public override TreeSelectionType NodeType
    {
      get { return TreeSelectionType.TestUnit; }
    }

    public TestUnit Item
    {
      get { return base.Item as TestUnit; }
      set { base.Item = value; }
    }

    public override int ImageIndex
    {
      get { return MapImageKeyToImageIndex("testunit"); }
    }

    /// <summary>
    /// Populate relevant ChildNodes in Connected treenode
    /// </summary>
    protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
    {
      switch (childNodesMode)
      {
        case PopulateChildNodesMode.RealChildren:
          {
            Project project = Host.Current.CurrentProject;
            User user = project.Settings.CurrentUser;

            foreach (TestUnit childTestUnit in Item.ChildTestUnits)
            {
              // Administrators see every child test unit. Other users need View permission on each
              // child. Test cases below use the DisplayInTree permission instead.
              if (UserManager.UserHasRole(user, UserRole.Administrator)
                  || project.ObjectPermissionManager.HasUserPermissionOnObject(
                       user, childTestUnit, 
                       AllowedObjectPermissions.View))
              {
                // Each child holder gets the same Context, so settings such as DisplayTestCases
                // and AllowContextMenuStrips carry down the tree.
                var tih = new TestUnitTreeItemHolder(Context) { Item = childTestUnit};
                tih.AddToParentNode(ConnectedNode);
              }
            }
            // Test cases are added after all child units, so units come first under this node.
            if (Context.DisplayTestCases)
            {
              foreach (TestCase childTestCase in Item.ChildTestCases)
              {
                if (UserManager.UserHasRole(user, UserRole.Administrator)
                    || project.ObjectPermissionManager.HasUserPermissionOnObject(
                         user, childTestCase, 
                         AllowedObjectPermissions.DisplayInTree))
                {
                  var tih = new TestCaseTreeItemHolder(Context) { Item = childTestCase };
                  tih.AddToParentNode(ConnectedNode);
                }
              }
            }
            break;
          }
        case PopulateChildNodesMode.DynamicChildOnly:
          {
            // One dummy node stands in for any number of children. Test cases count only when they
            // would be shown. For example, a unit with no child units and three test cases gets no
            // dummy while DisplayTestCases is false.
            if (Item.HasChildTestUnits || (Context.DisplayTestCases && Item.HasChildTestCases))
            {
              AddDynamicChildDummyNode();
            }
            break;
          }
        default:
          // Any other mode value is rejected instead of being ignored.
          throw new ArgumentOutOfRangeException("childNodesMode");
      }
    }

    /// <summary>
    /// Forwards order-position storage to the TestUnit, passing every argument through unchanged.
    /// </summary>
    void IOrderPosition.StoreOrderPosition(
      object threadPoolManager,
      object postExecuteCallback,
      AsynchronousMode asynchronousMode,
      object userValue)
    {
      ((IOrderPosition) Item).StoreOrderPosition(
        threadPoolManager,
        postExecuteCallback,
        asynchronousMode,
        userValue);
    }

    int IOrderPosition.OrderPosition
    {
      get { return Item.OrderPosition; }
      // Only the item's in-memory position is set here. Writing it to storage goes through
      // StoreOrderPosition.
      set { Item.OrderPosition = value; }
    }

    #endregion

    #region IOrderPositionExtended Members

    Project IOrderPositionExtended.Project
    {
      // Reads Project and TableName straight from the item, while the other members go through the
      // item's own interface implementation.
      get { return Item.Project; }
    }

    int IOrderPositionExtended.OrderPositionExtendedItemID
    {
      get { return ((IOrderPositionExtended) Item).OrderPositionExtendedItemID; }
    }

    string IOrderPositionExtended.OrderPositionExtendedItemTypeName
    {
      get { return ((IOrderPositionExtended) Item).OrderPositionExtendedItemTypeName; }
    }

    string IOrderPositionExtended.OrderPositionExtendedItemTableName
    {
      get { return Item.TableName; }
    }

    IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
    {
      get { return ((IOrderPositionExtended) Item).ParentOrderPositionItem; }
    }

    IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
    {
      get { return ((IOrderPositionExtended) Item).ChildOrderPositionItems; }
    }

    /// <summary>
    /// Public rather than explicit, so callers can read the siblings without casting the holder to
    /// the interface.
    /// </summary>
    public IOrderPositionExtended[] SiblingOrderPositionItems
    {
      get { return ((IOrderPositionExtended) Item).SiblingOrderPositionItems; }
    }

    string IOrderPositionExtended.ParentHierarchyOrderPositions
    {
      get { return ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions; }
      set { ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions = value; }
    }

    string IOrderPositionExtended.FullOwnHierarchyOrderPositions
    {
      get { return ((IOrderPositionExtended) Item).FullOwnHierarchyOrderPositions; }
    }

    string IOrderPositionExtended.HeadingNumber
    {
      get { return ((IOrderPositionExtended) Item).HeadingNumber; }
      set { ((IOrderPositionExtended) Item).HeadingNumber = value; }
    }

    int IOrderPositionExtended.SiblingIndex
    {
      get { return ((IOrderPositionExtended) Item).SiblingIndex; }
    }

    void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(
      AsynchronousMode asynchronousMode)
    {
      ((IOrderPositionExtended) Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
    }

    void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(
      AsynchronousMode asynchronousMode)
    {
      ((IOrderPositionExtended) Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
    }

    void IOrderPositionExtended.RecalculateHeadingNumbers(
      AsynchronousMode asynchronousMode)
    {
      ((IOrderPositionExtended) Item).RecalculateHeadingNumbers(asynchronousMode);
    }

    void IOrderPositionExtended.
      StoreParentHierarchyOrderPositionsAndHeadingNumbers(
      AsynchronousMode asynchronousMode)
    {
      ((IOrderPositionExtended) Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(
        asynchronousMode);
    }

    #endregion

    #region Drag & Drop

    public override bool CanDragMe
    {
      get { return true; }
    }

    public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      // Move is offered when the dragged collection passes ContainsOnlyTypesOf for test unit
      // holders or for test case holders. Any other collection is decided by the base class.
      if (sourceTih.ContainsOnlyTypesOf(typeof(TestUnitTreeItemHolder))
          || sourceTih.ContainsOnlyTypesOf(typeof(TestCaseTreeItemHolder)))
      {
        return DragDropEffects.Move;
      }
      return base.CanDropOntoMe(sourceTih, dropOperation);
    }

    public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      // The dragged nodes are moved onto this node first. Their numbering is then updated
      // asynchronously, using the new positions.
      TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode,
                             dropOperation);
      IntelligentUpdateNodeNumbering(sourceTih.ToArray(),
                                     AsynchronousMode.Asynchronous);
    }

    #endregion

    #region NodeHierarchy Members

    int IHierarchy.HierarchyItemID
    {
      get { return ((IHierarchy) Item).HierarchyItemID; }
    }

    string IHierarchy.HierarchyItemTypeName
    {
      get { return ((IHierarchy) Item).HierarchyItemTypeName; }
    }

    IHierarchy IHierarchy.ParentHierarchyItem
    {
      get { return ((IHierarchy) Item).ParentHierarchyItem; }
    }

    IHierarchy[] IHierarchy.ChildHierarchyItems
    {
      get { return ((IHierarchy) Item).ChildHierarchyItems; }
    }

    string IHierarchy.ParentHierarchyIDs
    {
      get { return ((IHierarchy) Item).ParentHierarchyIDs; }
    }

    int IHierarchy.ParentHierarchyItemID
    {
      get { return ((IHierarchy) Item).ParentHierarchyItemID; }
    }

    void IHierarchy.RecalculateParentHierarchyIDs()
    {
      ((IHierarchy) Item).RecalculateParentHierarchyIDs();
    }

    void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
    {
      ((IHierarchy) Item).SetAndStoreNewParent(parent, asynchronousMode);
    }

    HierarchyRootType IHierarchy.RootType
    {
      // Fixed to Pool instead of being taken from the item, so every test unit holder reports the
      // same root type.
      get { return HierarchyRootType.Pool; }
    }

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
      // Deletion is allowed when the project setting permits deleting pool elements with test plan
      // references. Otherwise it is allowed only if neither the unit nor any child is referenced
      // by a test plan, so a referenced unit under default settings cannot be deleted.
      get { return Item.Project.Settings.CanDeletePoolElementsThatHaveTestPlanReferences
                   || !Item.Project.TestUnitManager.HasElementOrChildrenTestPlanReferences(Item);
      }
    }
    public override void MultiSelectDoDelete()
    {
      // The base step runs before this holder's node is removed and its item deleted.
      base.MultiSelectDoDelete();
      RemoveAndDelete();
    }
    #endregion
  }
}
