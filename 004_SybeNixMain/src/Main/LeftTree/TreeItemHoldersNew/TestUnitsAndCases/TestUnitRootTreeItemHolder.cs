/*
 * Builds the bold root node of the test unit tree, which holds the top-level test units the
 * current user may view. Child nodes are created either fully or as a single dummy node that only
 * marks the root as expandable. Test unit nodes can be dropped onto the root, after which the node
 * numbering is recomputed. Paste and Delete are routed through the root's popup menu, and access
 * rules come from tree controllers built from the current project and user.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases
{
  using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

  public class TestUnitRootTreeItemHolder : TreeItemHolderRootBase
  {
    public TestUnitRootTreeItemHolder(TreeItemHolderContext context)
      : base(context)
    { }

    public override string HtmlSummaryTemplateRelativeFilePath
    {
      get { return @"testunitroot\main-summary.html"; }
    }

    public override Guid UniqueID
    {
      // Always returns the same fixed value, so the root keeps one identity across sessions and
      // instances.
      get { return new Guid("a99fc6b0-c1a8-4ba1-9326-7516cc730ba1"); }
    }

    public override string HtmlDetailsTemplateRelativeFilePath
    {
      get
      {
        var project = MainHost.Current.CurrentProject;
        var user = project.Settings.CurrentUser;

        var uac = new TestUnitRootTreeController(project, user);
        if (!uac.CanViewDetailsHtmlContent())
        {
          // A `null` path means no details page is shown for users the controller denies.
          return null;
        }

        return @"testunitroot\main-details.html";
      }
    }

    protected override bool BoldFont
    {
      get { return true; }
    }

    public TestUnitRootTreePopupMenu MyPopupMenu
    {
      get { return ((TestUnitRootTreePopupMenu)PopupMenu); }
    }

    public override TreeItemHolderBasePopupMenu PopupMenu
    {
      get
      {
        return CheckGetPopupMenu(() => new TestUnitRootTreePopupMenu(Context.BarManager, this));
      }
    }

    public override bool AllowDoubleClick
    {
      // Inverted compared to the variant nodes: the root allows double-click only when intelligent
      // double-click is turned off.
      get { return !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes; }
    }

    public override TreeSelectionType NodeType
    {
      get { return TreeSelectionType.TestUnitRoot; }
    }

    public override string Text
    {
      get
      {
        // A non-empty project-defined name wins; a `null` or empty name falls back to the built-in
        // resource text.
        var result = MainHost.Current.CurrentProject.Settings.TestUnitRootNodeName;
        if (!string.IsNullOrEmpty(result))
          return result;

        return Resources.SR_TestUnitRootTreeItemHolder_Text_TestUnits;
      }
    }

    public override int ImageIndex
    {
      get { return TreeImageResourceHelper.MapImageKeyToImageIndex("testunit-root"); }
    }

    public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
    {
      TestUnitRootTreePopupMenu menu = MyPopupMenu;

      // Refreshes the menu so the Paste entry's `Enabled` state read below is current.
      menu.UpdateUI();

      if (command == AppCommandTypes.Paste)
      {
        isEnabled = menu.PasteToolStripMenuItem.Enabled;
        return UICommandResultInformation.WasProcessed;
      }

      return base.CheckCommandEnabled(ref isEnabled, command, args);
    }
    public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
    {
      if (command == AppCommandTypes.Paste)
      {
        // Runs the menu's Paste action without checking whether the entry is enabled.
        MyPopupMenu.PasteToolStripMenuItem.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      return base.ExecuteCommand(command, args);
    }
    protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
    {
      switch (childNodesMode)
      {
        case PopulateChildNodesMode.RealChildren:
        {
          Project project = MainHost.Current.CurrentProject;
          var user = project.Settings.CurrentUser;
          var uac = new TestUnitTreeController(project, user);

          // Only root test units are added here; each is checked through `DoLongBooleanOperation`,
          // and units the user may not view get no node.
          foreach (var unit in project.TestUnitManager.GetRootTestUnits())
            if (DoLongBooleanOperation(() => uac.CanViewTestUnit(unit)))
              new TestUnitTreeItemHolder(Context) { Item = unit }.AddToParentNode(ConnectedNode);
        }
        break;

        case PopulateChildNodesMode.DynamicChildOnly:
        {
         // Adds one placeholder child only when root units exist, so the expand arrow appears
         // without loading the real children.
         if (MainHost.Current.CurrentProject.TestUnitManager.HasRootTestUnits)
          AddDynamicChildDummyNode();
        }
        break;

        default:
          // Any mode other than these two is rejected.
          throw new ArgumentOutOfRangeException("childNodesMode");
      }
    }
    public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      // A drop made only of test unit nodes is a move, or nothing if `CanDragMe` is false; a mixed
      // or different selection is decided by the base class.
      if (sourceTih.ContainsOnlyTypesOf(typeof(TestUnitTreeItemHolder)))
      {
        if (!CanDragMe)
          return DragDropEffects.None;
        return DragDropEffects.Move;
      }
      return base.CanDropOntoMe(sourceTih, dropOperation);
    }
    public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
    {
      TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);
      // Runs after the nodes have been moved so the numbering sees the new order, and starts with
      // `AsynchronousMode.DoConcurrent`.
      IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.DoConcurrent);
    }
    public override bool HandleKeyboardShortcut(Keys keys)
    {
      // Delete runs the menu's delete action and reports the key as handled; any other key returns
      // `false`.
      if (keys == Keys.Delete) MyPopupMenu.DeleteItem(true);
      else return false;
      return true;
    }
  }
}
