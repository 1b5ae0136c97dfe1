/*
 * Presents one test folder (a TestContainer) as a node in the left tree and links that node to the
 * dashboard, the command router, the context menu and drag and drop. Dashboard visibility comes
 * from project settings and from the current user's role or read permission. The summary counts
 * and dates are taken from the wrapped item. Clipboard and delete commands are routed through the
 * same context menu items a user would click. Child nodes load in two steps: a placeholder first,
 * then real folder and plan holders filtered by activity, archive state and permissions. Order and
 * hierarchy members are forwarded to the wrapped item.
 */
using System;


using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns;
using ZetaAsync;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.RuntimeWindowsMain.Code.Misc;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using System.Windows.Forms;
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns
{
  /// <summary>
  /// Tree item holder for a TestContainer, with IOrderPosition and IHierarchy implemented by
  /// forwarding to Item, so reordering and reparenting code can treat the node like its item.
  /// </summary>
  public class TestContainerTreeItemHolder : TreeItemHolderBase, IOrderPosition, IHierarchy
  {

    public TestContainerTreeItemHolder(TreeItemHolderContext context)
      : base(context)
    { }


    /// <summary>
    /// Resolved in this order: a project with dashboards switched off gives NeverShowDashboard;
    /// otherwise the project default for test containers; otherwise AlwaysShowDashboard. For
    /// example, ShowDashboard true with an Unspecified default yields AlwaysShowDashboard.
    /// </summary>
    public override DashboardUsage DashboardUsage
    {
      get
      {
        Project project = Host.Current.CurrentProject;

        // is a dashboard allowed?
        if (project.Settings.ShowDashboard)
        {
          // yes; then return the project default value (if any), or the standard value (always show dashboard)
          DashboardUsage result = project.Settings.DefaultDashboardUsageForTestContainers;
          if (result != DashboardUsage.Unspecified)
            return result;
          else
            return DashboardUsage.AlwaysShowDashboard;
        }
        else
        {
          return DashboardUsage.NeverShowDashboard;
        }
      }
    }


    /// <summary>
    /// True only when the resolved usage is not NeverShowDashboard and the current user is an
    /// Administrator or has Read permission on this item, checked with ChildCheckMode.OnlyOne.
    /// </summary>
    public override bool HasDashboard
    {
      get
      {
        Project project = Host.Current.CurrentProject;
        User user = project.Settings.CurrentUser;
        if (this.DashboardUsage != DashboardUsage.NeverShowDashboard)
          if(UserManager.UserHasRole(user, UserRole.Administrator) || project.ObjectPermissionManager.HasUserPermissionOnObject(user, this.Item, AllowedObjectPermissions.Read, ChildCheckMode.OnlyOne))
            return true;
  
        return false;
      }
    }


    /// <summary>
    /// Lets the base class fill first, then fills the grid, the title, the control type chosen from
    /// the resolved usage, and the summary rows.
    /// </summary>
    public override void FillAndConfigureDashboard(DashboardFillInformation information)
    {
      base.FillAndConfigureDashboard(information);

      TestContainer item = this.Item;

      TimeSpan modifiedDateSpan;
      CumulatedGridFillerTestContainer cumulatedGridFiller = new CumulatedGridFillerTestContainer();
      // The filler gets the resolved usage and a double-click handler for cumulated rows, and
      // writes its rows into information.Grid for this container.
      cumulatedGridFiller.Fill(this.DashboardUsage, DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, information.Grid, item, out modifiedDateSpan);

      information.Title = this.Item.TitleIntelligent;
      information.DashboardControlType = GetDashboardType(this.DashboardUsage);

      // These counts come from the DeepFlat collections of plans, folders and runs, not from the
      // direct child collections used when building the tree.
      information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestPlans] = this.Item.ChildTestPlansDeepFlat.Count;
      information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestFolders] = this.Item.ChildTestContainersDeepFlat.Count;
      information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestRuns] = this.Item.ChildTestRunsDeepFlat.Count;

      // The empty key and value separate the count rows from the modified and created rows.
      information.Summary[string.Empty] = string.Empty; // empty line


      // The "d" format gives the short date pattern of the current culture, followed by the user's
      // display name, e.g. "dd.MM.yyyy, name" under a German culture.
      information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = string.Format("{0}, {1}", this.Item.DateModified.ToString("d"), this.Item.UserModified.NameIntelli);
      information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = string.Format("{0}, {1}", this.Item.DateCreated.ToString("d"), this.Item.UserCreated.NameIntelli);
    }


    /// <summary>
    /// UpdateUI runs before any Enabled flag is read, so Paste, Cut, Copy and Delete report exactly
    /// what the context menu items show for this node. Any other command is passed to the base
    /// class.
    /// </summary>
    public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
    {
      TestContainerTreeContextMenuStrip strip = this.MyContextMenuStrip;
      strip.UpdateUI();
      if (command == AppCommandTypes.Paste)
      {
        isEnabled = strip.pasteToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Cut)
      {
        isEnabled = strip.cutToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Copy)
      {
        isEnabled = strip.copyToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Delete)
      {
        isEnabled = strip.deleteToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }

      return base.CheckCommandEnabled(ref isEnabled, command, args);
    }
    /// <summary>
    /// Each handled command clicks the matching context menu item, so routed commands and the
    /// context menu run through the same handlers. Unhandled commands go to the base class.
    /// </summary>
    public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
    {
      if (command == AppCommandTypes.Paste)
      {
        this.MyContextMenuStrip.pasteToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Cut)
      {
        this.MyContextMenuStrip.cutToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Copy)
      {
        this.MyContextMenuStrip.copyToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }
      else if (command == AppCommandTypes.Delete)
      {
        this.MyContextMenuStrip.deleteToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      return base.ExecuteCommand(command, args);
    }


    /// <summary>
    /// Appends the node at root level (null parent) with one empty column value and this holder as
    /// its tag. It then updates the node's display synchronously with pre-execution ensured, and
    /// adds the placeholder child, so an expander can appear before real children are loaded.
    /// </summary>
    public TreeListNode AddToTreeView(ExtendedTreeListControl treeView)
    {
      TreeListNode result = treeView.AppendNode(new object[1], null, this);
      this.UpdateToNode(Host.Current.ThreadPoolManager, result, AsynchronousMode.SynchronousEnsurePreExecute);
      this.PopulateChildNodesWithDynamicPlaceholder();
      return result;
    }


    /// <summary>
    /// Template paths relative to the HTML template folder, used for this holder's summary and
    /// details views.
    /// </summary>
    public override string HtmlSummaryTemplateRelativeFilePath { get { return @"testcontainer\main-summary.html"; } }
    public override string HtmlDetailsTemplateRelativeFilePath { get { return @"testcontainer\main-details.html"; } }


    /// <summary>
    /// Typed access to the strip; the cast relies on the factory below creating a
    /// TestContainerTreeContextMenuStrip.
    /// </summary>
    public TestContainerTreeContextMenuStrip MyContextMenuStrip
    {
      get
      {
        return ((TestContainerTreeContextMenuStrip)this.ContextMenuStrip);
      }
    }
    /// <summary>
    /// The strip is built by the delegate passed to CheckGetContextMenuStrip and is bound to this
    /// holder.
    /// </summary>
    public override TreeItemHolderBaseContextMenuStrip ContextMenuStrip
    {
      get
      {
        return this.CheckGetContextMenuStrip(
          delegate()
          {
            return new TestContainerTreeContextMenuStrip(this);
          });
      }
    }


    /// <summary>
    /// The base handling runs first; the edit item is clicked only when the context allows menu
    /// strips and AllowDoubleClick is true.
    /// </summary>
    public override void HandleDoubleClick()
    {
      base.HandleDoubleClick();

      if(this.Context.AllowContextMenuStrips && this.AllowDoubleClick)
      {
        this.MyContextMenuStrip.editTestContainerToolStripMenuItem.PerformClick();
      }
    }


    /// <summary>
    /// RealChildren creates holders for child folders and, if enabled, for test plans.
    /// DynamicChildOnly only adds a placeholder node when children exist. Any other mode throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
    {
      switch (childNodesMode)
      {
        case PopulateChildNodesMode.RealChildren:
          {
            Project project = Host.Current.CurrentProject;
            User user = project.Settings.CurrentUser;

            // Inactive child folders are listed only when the current user's project settings ask
            // for them.
            bool showInactive = user.ProjectSettings.TreeShowInactiveItems;

            TestContainerCollection testContainers = this.Item.ChildTestContainers;
            foreach (TestContainer testContainer in testContainers)
            {
              if (showInactive || testContainer.IsActive)
              {
                // Every role sees only non-archived folders that the user administers
                // or may read.
                if (!testContainer.IsArchive && (UserManager.UserHasRole(user, UserRole.Administrator) || project.ObjectPermissionManager.HasUserPermissionOnObject(user, testContainer, AllowedObjectPermissions.Read, ChildCheckMode.Unspecified)))
                {
                  // Each new child gets this holder's CheckWantAddTih on its WantAddItem event, so
                  // the same add filter is passed on down the tree.
                  if (this.CheckWantAddTih(testContainer, null))
                  {
                    TestContainerTreeItemHolder newTestContainerTih = new TestContainerTreeItemHolder(this.Context);
                    newTestContainerTih.Item = testContainer;
                    newTestContainerTih.WantAddItem += new WantAddItemDelegate(this.CheckWantAddTih);
                    newTestContainerTih.AddToParentNode(this.ConnectedNode);
                  }
                }
              }
            }

            // Test plans are listed only when the context enables them; their check uses Read
            // permission without a ChildCheckMode and tests neither activity nor archive state.
            if (this.Context.DisplayTestContainerChildren)
            {
              TestPlanCollection testPlans = this.Item.ChildTestPlans;
              foreach (TestPlan testPlan in testPlans)
              {
                if (UserManager.UserHasRole(user, UserRole.Administrator) || project.ObjectPermissionManager.HasUserPermissionOnObject(user, testPlan, AllowedObjectPermissions.Read))
                {
                  if (this.CheckWantAddTih(testPlan, null))
                  {
                    TestPlanTreeItemHolder newTestPlanTih = new TestPlanTreeItemHolder(this.Context);
                    newTestPlanTih.Item = testPlan;
                    newTestPlanTih.WantAddItem += new WantAddItemDelegate(this.CheckWantAddTih);
                    newTestPlanTih.AddToParentNode(this.ConnectedNode);
                  }
                }
              }
            }
            break;
          }

        case PopulateChildNodesMode.DynamicChildOnly:
          {
            Project project = Host.Current.CurrentProject;
            User user = project.Settings.CurrentUser;
            bool showInactive = user.ProjectSettings.TreeShowInactiveItems;

            // The placeholder is added for users in any of the four roles when the folder has
            // child folders (respecting showInactive) or shown test plans. Unlike RealChildren,
            // this step does not test archive state or per-item read permission.
            if(UserManager.UserHasRole(user, UserRole.LimitedUser, UserRole.User, UserRole.Observer, UserRole.Administrator))
              if (TestContainerController.CheckHasChildTestContainers(this.Item, showInactive) || (this.Context.DisplayTestContainerChildren && this.Item.HasChildTestPlans))
                this.AddDynamicChildDummyNode();

            break;
          }
        default:
          throw new ArgumentOutOfRangeException("childNodesMode");
      }
    }


    public override TreeSelectionType NodeType
    {
      get
      {
        return TreeSelectionType.TestContainer;
      }
    }

    /// <summary>
    /// Archive state takes precedence over activity; then an active item chooses between the
    /// package and the plain icon, and an inactive one gets the inactive icon. For example, an
    /// archived, inactive container shows "testcontainer-archive".
    /// </summary>
    public override int ImageIndex
    {
      get
      {
        if (this.Item.IsArchive)
          return MapImageKeyToImageIndex("testcontainer-archive");

        if (this.Item.IsActive)
        {
          if (this.Item.IsPackage)
            return MapImageKeyToImageIndex("testcontainer-package");
          else
            return MapImageKeyToImageIndex("testcontainer");
        }
        else
          return MapImageKeyToImageIndex("testcontainer-inactive");
      }
    }


    /// <summary>
    /// Hides the base Item with a typed view; the getter returns null when the base item is not a
    /// TestContainer.
    /// </summary>
    public new TestContainer Item
    {
      get
      {
        return base.Item as TestContainer;
      }
      set
      {
        base.Item = value;
      }
    }

    /// <summary>
    /// Double-click editing is off when the current user's project settings turn on intelligent
    /// double-click on nodes.
    /// </summary>
    public override bool AllowDoubleClick
    {
      get
      {
        if (this.Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
          return false;
        else
          return true;
      }
    }


    #region IOrderPosition Members

    /// <summary>
    /// Forwards order storage and the order position to the wrapped TestContainer, so reordering in
    /// the tree changes the item itself.
    /// </summary>
    void IOrderPosition.StoreOrderPosition(object threadPoolManager, object postExecuteCallback, AsynchronousMode asynchronousMode, object userValue)
    {
      ((IOrderPosition)this.Item).StoreOrderPosition(threadPoolManager, postExecuteCallback, asynchronousMode, userValue);
    }

    int IOrderPosition.OrderPosition
    {
      get
      {
        return this.Item.OrderPosition;
      }
      set
      {
        this.Item.OrderPosition = value;
      }
    }

    #endregion


    #region IHierarchy Members


    /// <summary>
    /// Like the other IHierarchy members here except RootType, this reads the value from the
    /// wrapped item.
    /// </summary>
    int IHierarchy.HierarchyItemID
    {
      get { return ((IHierarchy)this.Item).HierarchyItemID; }
    }

    string IHierarchy.HierarchyItemTypeName
    {
      get { return ((IHierarchy)this.Item).HierarchyItemTypeName; }
    }

    IHierarchy IHierarchy.ParentHierarchyItem
    {
      get { return ((IHierarchy)this.Item).ParentHierarchyItem; }
    }

    IHierarchy[] IHierarchy.ChildHierarchyItems
    {
      get { return ((IHierarchy)this.Item).ChildHierarchyItems; }
    }

    string IHierarchy.ParentHierarchyIDs
    {
      get { return ((IHierarchy)this.Item).ParentHierarchyIDs; }
    }

    int IHierarchy.ParentHierarchyItemID
    {
      get { return ((IHierarchy)this.Item).ParentHierarchyItemID; }
    }

    void IHierarchy.RecalculateParentHierarchyIDs()
    {
      ((IHierarchy)this.Item).RecalculateParentHierarchyIDs();
    }

    void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
    {
      ((IHierarchy)this.Item).SetAndStoreNewParent(parent, asynchronousMode);
    }

    /// <summary>
    /// A constant, independent of the item: this node's hierarchy is rooted only among test
    /// containers.
    /// </summary>
    HierarchyRootType IHierarchy.RootType
    {
      get { return HierarchyRootType.OnlyTestContainer; }
    }

    #endregion


    #region Multiselect Function Handling

    /// <summary>
    /// Copy, cut and delete are all offered when several nodes are selected.
    /// </summary>
    public override bool MultiSelectCanCopy
    {
      get
      {
        return true;
      }
    }

    public override bool MultiSelectCanCut
    {
      get
      {
        return true;
      }
    }

    public override bool MultiSelectCanDelete
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Runs the base handling first, then removes this node and deletes its item.
    /// </summary>
    public override void MultiSelectDoDelete()
    {
      base.MultiSelectDoDelete();

      this.RemoveAndDelete();
    }

    #endregion


    #region Drag & Drop

    public override bool CanDragMe
    {
      get
      {
        return true;
      }
    }


    /// <summary>
    /// Returns Move when the dragged holders are all folder holders or all plan holders; a mixed
    /// selection or any other type is left to the base class.
    /// </summary>
    public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      if (sourceTih.ContainsOnlyTypesOf(typeof(TestContainerTreeItemHolder)) || sourceTih.ContainsOnlyTypesOf(typeof(TestPlanTreeItemHolder)))
      {
        return DragDropEffects.Move;
      }

      return base.CanDropOntoMe(sourceTih, dropOperation);
    }


    /// <summary>
    /// Hands the dragged holders' nodes to the tree's DoDropElement with this node as the target;
    /// the drop types are not checked again here.
    /// </summary>
    public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      this.TreeView.DoDropElement(sourceTih.GetConnectedNodes(), this.ConnectedNode, dropOperation);
    }
    #endregion
  }
}
