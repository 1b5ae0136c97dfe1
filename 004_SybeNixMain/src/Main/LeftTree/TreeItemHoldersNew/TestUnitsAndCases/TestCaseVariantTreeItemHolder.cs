using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using JetBrains.Annotations;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases
{
  using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

  /// <summary>
  /// Tree node for a test case variant; hierarchy and ordering members forward unchanged to Item,
  /// so Item must be set before any of them is read.
  /// </summary>
  public class TestCaseVariantTreeItemHolder
    : TreeItemHolderBase, IOrderPositionExtended, IOrderPosition, IHierarchy
  {
    [UsedImplicitly]
    public TestCaseVariantTreeItemHolder(TreeItemHolderContext context)
      : base(context)
    { }

    public override string Text
    {
      // The variant number comes from the node's position among its siblings in the tree, not from
      // stored data; the first child (index 0) is passed as -1, the second as 0. Reordering nodes
      // therefore changes the displayed name.
      get { return Item.Project.Settings.GetTestCaseVariantName(Item, ProjectSettings.TestVariantNameGetMode.Standard, getChildIndex() - 1); }
    }

    public TestCaseVariantTreePopupMenu MyPopupMenu
    {
      get { return ((TestCaseVariantTreePopupMenu)PopupMenu); }
    }

    public override bool AllowDoubleClick
    {
      // Double-click editing here is enabled by the same user setting that disables it on the root
      // node, so the two node types toggle in opposite directions.
      get { return MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes; }
    }

    public TestCaseVariant Item
    {
      // Yields null when the underlying item is not a TestCaseVariant; every forwarding member
      // then throws on access.
      get { return base.Item as TestCaseVariant; }
      set { base.Item = value; }
    }

    public override string HtmlSummaryTemplateRelativeFilePath
    {
      get { return @"testcasevariant\main-summary.html"; }
    }

    public override TreeItemHolderBasePopupMenu PopupMenu
    {
      get
      {
        return CheckGetPopupMenu(() => new TestCaseVariantTreePopupMenu(Context.BarManager, this));
      }
    }

    public override TreeSelectionType NodeType
    {
      get { return TreeSelectionType.TestCaseVariant; }
    }

    public override int ImageIndex
    {
      get { return TreeImageResourceHelper.MapImageKeyToImageIndex("variant"); }
    }

    int IHierarchy.HierarchyItemID
    {
      get { return Item.HierarchyItemID; }
    }

    string IHierarchy.HierarchyItemTypeName
    {
      get { return Item.HierarchyItemTypeName; }
    }

    IHierarchy IHierarchy.ParentHierarchyItem
    {
      get { return Item.ParentHierarchyItem; }
    }

    IHierarchy[] IHierarchy.ChildHierarchyItems
    {
      get { return Item.ChildHierarchyItems; }
    }

    string IHierarchy.ParentHierarchyIDs
    {
      get { return Item.ParentHierarchyIDs; }
    }

    int IHierarchy.ParentHierarchyItemID
    {
      get { return Item.ParentHierarchyItemID; }
    }

    bool IHierarchy.DoParticipateInResultCumulation
    {
      // Variants always count toward accumulated results, regardless of the item's own state.
      get { return true; }
    }

    void IHierarchy.RecalculateParentHierarchyIDs()
    {
      Item.RecalculateParentHierarchyIDs();
    }

    void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
    {
      Item.SetAndStoreNewParent(parent, asynchronousMode);
    }

    HierarchyRootType IHierarchy.RootType
    {
      // Variants live under the test unit root, so hierarchy operations treat them as part of that
      // tree.
      get { return HierarchyRootType.TestUnitRoot; }
    }

    void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
    {
      Item.StoreOrderPosition(storeInformation);
    }

    int IOrderPosition.OrderPosition
    {
      get { return Item.OrderPosition; }
      set { Item.OrderPosition = value; }
    }

    int IOrderPositionExtended.OrderPositionExtendedItemID
    {
      get { return Item.OrderPositionExtendedItemID; }
    }

    string IOrderPositionExtended.OrderPositionExtendedItemTypeName
    {
      get { return Item.OrderPositionExtendedItemTypeName; }
    }

    Project IOrderPositionExtended.Project
    {
      get { return Item.Project; }
    }

    string IOrderPositionExtended.OrderPositionExtendedItemTableName
    {
      get { return Item.TableName; }
    }

    IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
    {
      get { return Item.ParentOrderPositionItem; }
    }

    IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
    {
      get { return Item.ChildOrderPositionItems; }
    }

    public IOrderPositionExtended[] SiblingOrderPositionItems
    {
      get { return Item.SiblingOrderPositionItems; }
    }

    string IOrderPositionExtended.ParentHierarchyOrderPositions
    {
      get { return Item.ParentHierarchyOrderPositions; }
      set { Item.ParentHierarchyOrderPositions = value; }
    }

    string IOrderPositionExtended.FullOwnHierarchyOrderPositions
    {
      get { return Item.FullOwnHierarchyOrderPositions; }
    }

    string IOrderPositionExtended.HeadingNumber
    {
      get { return Item.HeadingNumber; }
      set { Item.HeadingNumber = value; }
    }

    int IOrderPositionExtended.SiblingIndex
    {
      get { return Item.SiblingIndex; }
    }

    void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
    {
      Item.RecalculateParentHierarchyOrderPositions(asynchronousMode);
    }

    void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
    {
      Item.RecalculateChildHierarchyOrderPositions(asynchronousMode);
    }

    void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
    {
      Item.RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
    }

    void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
    {
      Item.StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
    }

    private int getChildIndex()
    {
      // Requires the node to be connected to a tree list; Text cannot be computed before the node
      // is added.
      return ConnectedNode.TreeList.GetNodeIndex(ConnectedNode);
    }
    public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
    {
      // The menu's state is refreshed first so the Properties check reads current item enablement
      // rather than a stale value.
      TestCaseVariantTreePopupMenu menu = MyPopupMenu;

      menu.UpdateUI();

      if (command == AppCommandTypes.Properties)
      {
        // Properties needs both popup menus allowed by the context and the menu's own edit item
        // enabled.
        isEnabled = Context.AllowPopupMenus && menu.editToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }

      return base.CheckCommandEnabled(ref isEnabled, command, args);
    }
    public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
    {
      if (command == AppCommandTypes.Properties)
      {
        // Properties is routed through the menu's edit item so its enablement and handling logic
        // apply in one place.
        MyPopupMenu.editToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      return base.ExecuteCommand(command, args);
    }

    public override void HandleDoubleClick()
    {
      base.HandleDoubleClick();

      // The base handling runs first; editing only follows when popups are allowed and the user
      // setting permits it.
      if (Context.AllowPopupMenus && AllowDoubleClick)
      {
        MyPopupMenu.editToolStripMenuItem.PerformClick();
      }
    }
    public override bool HandleKeyboardShortcut(Keys keys)
    {
      // Only Delete is handled; every other key returns false so it can be processed elsewhere.
      if (keys == Keys.Delete) MyPopupMenu.DeleteItem(true);
      else return false;
      return true;
    }
    /// <summary>
    /// Variants have no child nodes, so there is nothing to populate.
    /// </summary>
    protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
    {
      // Shall not be called
    }
  }
}
