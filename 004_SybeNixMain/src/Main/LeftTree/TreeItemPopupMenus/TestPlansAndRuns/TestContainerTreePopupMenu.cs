/*
 * Builds and drives the right-click menu shown for a test container node in the left tree.
 * CreateMenuItems creates every button and stores it through an out parameter into a private
 * field, and UpdateUI later reads those fields, so it relies on CreateMenuItems having run first.
 * UpdateUI asks a TestContainerUserActionsController, built for the current project and user,
 * which actions are allowed, and enables or shows items accordingly. Each click handler works on
 * the same Owner holder and its Item, handing the work to edit helpers, the clipboard or a wizard
 * dialog. Afterwards it re-selects, reloads or renumbers tree nodes so the tree matches the
 * changed data.
 */
#region using...

using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System.Windows.Forms;

using ZetaLongPaths;

using Ralvenor.VoyagerLibrary.WinForms.Common;

using SybeNix.Main.AppHost;
using SybeNix.Main.BugTracker.ImportOfCommentsIntoTestRuns;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestContainer;
using SybeNix.Main.TestPlansAndRuns.TestPlans;

using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

#endregion

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
  {
  /// <summary>
  /// Popup menu bound to a single TestContainerTreeItemHolder, which is passed to the base
  /// constructor as the owner.
  /// </summary>
  public class TestContainerTreePopupMenu : TreeItemHolderBasePopupMenu
    {
    #region Private Variables

    /// <summary>
    /// Each item field stays null until CreateMenuItems assigns it through the out parameter of
    /// CreateButton or CreateSubItem.
    /// </summary>
    private BarButtonItem _archiveToolStripMenuItem;
    private BarButtonItem _copyAsNewToolStripMenuItem;
    private BarButtonItem _copyPackageToolStripMenuItem;
    private BarButtonItem _sortAlphabeticallyToolStripMenuItem;
    private BarButtonItem _copyToolStripMenuItem;
    private BarButtonItem _cutToolStripMenuItem;
    private BarButtonItem _deleteToolStripMenuItem;
    private BarButtonItem _editTestContainerToolStripMenuItem;
    private BarSubItem _moreToolStripMenuItem;
    private BarButtonItem _syncCommentsFromBugTrackerToolStripMenuItem;
    private BarButtonItem _showLastCommentSyncResultFromBugTrackerToolStripMenuItem;
    private BarButtonItem _moveDownToolStripMenuItem;
    private BarButtonItem _moveUpToolStripMenuItem;
    private BarButtonItem _newTestContainerToolStripMenuItem;
    private BarButtonItem _newTestPlanToolStripMenuItem;
    private BarButtonItem _pasteToolStripMenuItem;
    private BarButtonItem _refreshAllToolStripMenuItem;
    private BarSubItem _reportingToolStripMenuItem;

    #endregion

    public TestContainerTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
      : base(manager, owner)
      {
      }

    #region Owner

    /// <summary>
    /// Hides the base Owner with a typed view; the constructor accepts any TreeItemHolderBase, so a
    /// wrong holder type only fails here, with an InvalidCastException when the property is read.
    /// </summary>
    internal new TestContainerTreeItemHolder Owner
      {
      get { return (TestContainerTreeItemHolder)base.Owner; }
      }

    #endregion

    #region ExtendedReportingMenuItem

    /// <summary>
    /// Hands the base class the Reporting sub item; it is null until CreateMenuItems has run.
    /// </summary>
    protected override BarSubItem ExtendedReportingMenuItem
      {
      get { return _reportingToolStripMenuItem; }
      }

    #endregion

    #region ReportInfo

    protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
      {
      get
        {
        // The delegate builds the reporting information for this menu; whether it is built once or
        // on every read is decided by CheckGetReportInfo.
        return CheckGetReportInfo(delegate
                   {
                   return new ReportingTestContainerTreeItemPopupMenusInformation(this);
                   });
        }
      }

    #endregion

    #region editTestContainerToolStripMenuItem

    /// <summary>
    /// Read-only access to the Edit item, null before CreateMenuItems.
    /// </summary>
    public BarButtonItem editTestContainerToolStripMenuItem
      {
      get { return _editTestContainerToolStripMenuItem; }
      }

    #endregion

    #region deleteToolStripMenuItem

    /// <summary>
    /// Read-only access to the Delete item, null before CreateMenuItems.
    /// </summary>
    public BarButtonItem deleteToolStripMenuItem
      {
      get { return _deleteToolStripMenuItem; }
      }

    #endregion

    #region copyToolStripMenuItem

    /// <summary>
    /// Read-only access to the Copy item, null before CreateMenuItems.
    /// </summary>
    public BarButtonItem copyToolStripMenuItem
      {
      get { return _copyToolStripMenuItem; }
      }

    #endregion

    #region cutToolStripMenuItem

    /// <summary>
    /// Read-only access to the Cut item, null before CreateMenuItems.
    /// </summary>
    public BarButtonItem cutToolStripMenuItem
      {
      get { return _cutToolStripMenuItem; }
      }

    #endregion

    #region pasteToolStripMenuItem

    /// <summary>
    /// Read-only access to the Paste item, null before CreateMenuItems.
    /// </summary>
    public BarButtonItem pasteToolStripMenuItem
      {
      get { return _pasteToolStripMenuItem; }
      }

    #endregion

    #region CreateMenuItems

    /// <summary>
    /// Items appear in the order they are added here. Setting BeginGroup on the returned link puts
    /// a separator above that item, giving these groups: Edit | New container, New plan | Cut,
    /// Copy, Paste, Delete | Move up, Move down | Reporting | Refresh all, More.
    /// </summary>
    protected override void CreateMenuItems()
      {
      #region editTestContainerToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_Edit,
                           PopupMenuResources.Img_Edit,
                           editTestContainerToolStripMenuItem_Click,
                           out _editTestContainerToolStripMenuItem));

      #endregion

      #region newTestContainerToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_NewTestContainer,
                           PopupMenuResources.Img_NewTestContainer,
                           newTestContainerToolStripMenuItem_Click,
                           out _newTestContainerToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region newTestPlanToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_NewTestPlan,
                           PopupMenuResources.Img_NewTestPlan,
                           newTestPlanToolStripMenuItem_Click,
                           out _newTestPlanToolStripMenuItem));

      #endregion

      #region cutToolStripMenuItem

      // Cut, Copy, Paste and Delete are created with no image.
      AddItem(CreateButton(PopupMenuResources.SR_Cut,
                           null,
                           cutToolStripMenuItem_Click,
                           out _cutToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region copyToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_Copy,
                           null,
                           copyToolStripMenuItem_Click,
                           out _copyToolStripMenuItem));

      #endregion

      #region pasteToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_Paste,
                           null,
                           pasteToolStripMenuItem_Click,
                           out _pasteToolStripMenuItem));

      #endregion

      #region deleteToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_Delete,
                           null,
                           deleteToolStripMenuItem_Click,
                           out _deleteToolStripMenuItem));

      #endregion

      #region moveUpToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_MoveUp,
                           PopupMenuResources.Img_MoveUp,
                           moveUpToolStripMenuItem_Click,
                           out _moveUpToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region moveDownToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_MoveDown,
                           PopupMenuResources.Img_MoveDown,
                           moveDownToolStripMenuItem_Click,
                           out _moveDownToolStripMenuItem));

      #endregion

      #region reportingToolStripMenuItem

      // The Reporting sub item gets no click handler of its own; it is the item exposed through
      // ExtendedReportingMenuItem.
      AddItem(CreateSubItem(PopupMenuResources.SR_Reporting,
                            PopupMenuResources.Img_Reporting,
                            null,
                            out _reportingToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region refreshAllToolStripMenuItem

      AddItem(CreateButton(PopupMenuResources.SR_RefreshAll,
                           PopupMenuResources.Img_RefreshAll,
                           refreshAllToolStripMenuItem_Click,
                           out _refreshAllToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region moreToolStripMenuItem

      // From here on, items are added to the More sub menu instead of to the menu root.
      AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));



      #region copyAsNewToolStripMenuItem

      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyAsNewTestContainer, null,
                           copyAsNewToolStripMenuItem_Click,
                           out _copyAsNewToolStripMenuItem));

      #endregion

      #region archiveToolStripMenuItem

      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_Archive,
                           PopupMenuResources.Img_Archive,
                           archiveToolStripMenuItem_Click,
                           out _archiveToolStripMenuItem));

      #endregion

      #region copyPackageToolStripMenuItem

      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyPackage,
                           PopupMenuResources.Img_CopyPackage,
                           copyPackageToolStripMenuItem_Click,
                           out _copyPackageToolStripMenuItem));

      #endregion

      #region sortAlphabeticallyToolStripMenuItem

      // Starts a separator group inside More, after the copy, archive and package entries.
      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SortAlphabetically, null,
                           sortAlphabeticallyToolStripMenuItem_Click,
                           out _sortAlphabeticallyToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region syncCommentsFromBugTrackerToolStripMenuItem

      // The bug tracker entries form one more group inside More; UpdateUI shows or hides them
      // instead of enabling them.
      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncCommentsFromBugTracker,
                           PopupMenuResources.Img_SyncCommentsFromBugTracker,
                           syncCommentsFromBugTrackerToolStripMenuItem_Click,
                           out _syncCommentsFromBugTrackerToolStripMenuItem)).BeginGroup = true;

      #endregion

      #region showLastCommentSyncResultFromBugTrackerToolStripMenuItem

      _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLastCommentSyncResultFromBugTracker,
                           null,
                           showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click,
                           out _showLastCommentSyncResultFromBugTrackerToolStripMenuItem));

      #endregion

      #endregion

      // The package item is hidden when packages are turned off. Its visibility is set to Never
      // here, and UpdateUI only changes its Enabled state, so once hidden it stays hidden for the
      // life of this menu.
      if(!DesignMode || AppHost.MainHost.IsDesignMode)
        if (!ExtendedUserControlBase.ShowPackages)
          _copyPackageToolStripMenuItem.Visibility = BarItemVisibility.Never;
      }

    #endregion

    #region UpdateUI Methods

    #region UpdateUI

    /// <summary>
    /// Runs the base update first, then refreshes every permission-dependent item from a new
    /// controller, so the menu reflects the current project, the current user and the clipboard
    /// each time it is updated.
    /// </summary>
    internal override void UpdateUI()
      {
      base.UpdateUI();

      // A new controller is built on every call instead of being cached, so a change of project or
      // user is picked up on the next update.
      var controller = new TestContainerUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);

      _deleteToolStripMenuItem.Enabled = controller.CanDeleteTestContainer(Owner.Item);
      _copyToolStripMenuItem.Enabled = controller.CanCopyTestContainer(Owner.Item);
      _cutToolStripMenuItem.Enabled = controller.CanCutTestContainer(Owner.Item);
      _editTestContainerToolStripMenuItem.Enabled = controller.CanEditTestContainer(Owner.Item);
      _newTestContainerToolStripMenuItem.Enabled = controller.CanAddNewTestContainerToTestContainer(Owner.Item);
      _newTestPlanToolStripMenuItem.Enabled = controller.CanAddNewTestPlanToTestContainer(Owner.Item);
      _archiveToolStripMenuItem.Enabled = controller.CanArchiveTestContainer(Owner.Item);
      _copyAsNewToolStripMenuItem.Enabled = controller.CanCopyAsNewTestContainer(Owner.Item);
      _copyPackageToolStripMenuItem.Enabled = controller.CanCopyPackage(Owner.Item);
      // These two use SetVisible rather than Enabled, so an action that is not allowed disappears
      // from More instead of being greyed out.
      _showLastCommentSyncResultFromBugTrackerToolStripMenuItem.SetVisible(controller.CanShowLastCommentImportResultsFromBugTracker(Owner.Item));
      _syncCommentsFromBugTrackerToolStripMenuItem.SetVisible(controller.CanImportCommentsFromBugTracker(Owner.Item));

      // Move up and down come from base-class properties, which depend on the node's position
      // rather than on user rights.
      _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
      _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;


      // Paste needs a test container or a test plan on the clipboard and the controller's
      // permission. For example, with a TestPlan on the clipboard and CanPasteToTestContainer
      // true, the item is enabled. With neither type on the clipboard, the && short-circuits and
      // the controller is not asked.
      _pasteToolStripMenuItem.Enabled = (SybeNixClipboardBase.IsOnClipboard<TestContainer>() ||
                                         SybeNixClipboardBase.IsOnClipboard<TestPlan>()) &&
                                        controller.CanPasteToTestContainer(Owner.Item);



      }

    #endregion

    #endregion

    #region changing methods

    #region editToolStripMenuItem_Click

    /// <summary>
    /// Passes the menu itself, so the helper can reach the owner and the tree from it.
    /// </summary>
    void editTestContainerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      EditHelper.EditTestContainer(this);
      }

    #endregion

    #region refreshAllToolStripMenuItem_Click

    /// <summary>
    /// Refreshes the whole main tree, not just this node.
    /// </summary>
    void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      MainHost.Current.MainForm.MainTree.RefreshAll();
      }

    #endregion

    #region deleteToolStripMenuItem_Click

    /// <summary>
    /// Deletion goes through the base class's DeleteItem.
    /// </summary>
    void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      DeleteItem();
      }

    #endregion

    #region moveDownToolStripMenuItem_Click

    /// <summary>
    /// The node is moved first and renumbered afterwards, so the numbering is computed from the new
    /// sibling order.
    /// </summary>
    void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Down);
      Owner.IntelligentUpdateNodeNumbering();
      }

    #endregion

    #region moveUpToolStripMenuItem_Click

    /// <summary>
    /// Same order as move down: move, then renumber.
    /// </summary>
    void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Up);
      Owner.IntelligentUpdateNodeNumbering();
      }

    #endregion

    #region newTestContainerToolStripMenuItem_Click

    /// <summary>
    /// Passes the menu so the helper can place the new container under this owner.
    /// </summary>
    void newTestContainerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      EditHelper.AddNewTestContainer(this);
      }

    #endregion

    #region newTestPlanToolStripMenuItem_Click

    /// <summary>
    /// Passes the menu so the helper can place the new plan under this owner.
    /// </summary>
    void newTestPlanToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      EditHelper.AddNewTestPlan(this);
      }

    #endregion

    #region copyToolStripMenuItem_Click

    /// <summary>
    /// Copy and cut differ only in the boolean passed with the item: true here, false for cut.
    /// </summary>
    void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      SybeNixClipboardBase.PutOnClipboard(Owner.Item, true);
      }

    #endregion

    #region cutToolStripMenuItem_Click

    /// <summary>
    /// Same call as copy, with false as the second argument.
    /// </summary>
    void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      SybeNixClipboardBase.PutOnClipboard(Owner.Item, false);
      }

    #endregion

    #region pasteToolStripMenuItem_Click

    /// <summary>
    /// Pastes whatever UpdateUI judged pasteable, under a wait cursor that is restored when the
    /// using block ends.
    /// </summary>
    void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      using (new WaitCursor(GetSomeControl()))
        {
        // A test plan on the clipboard takes precedence. Any other content goes to the container
        // branch, which relies on the Paste item having been enabled only when a container or plan
        // was present.
        if (SybeNixClipboardBase.IsOnClipboard<TestPlan>())
          {


          // A pasted test plan gets the target container passed explicitly; the pasted container
          // call below gets only the holder.
          TreeListNode createdTreeListNode = ClipboardHelper.PasteTestPlan(Owner, Owner.Item);
          // The newly created node is selected, so the user sees the pasted element.
          Owner.TreeView.SelectOneNodeIntelligent(createdTreeListNode);
          }
        else
          {
          TreeListNode createdTreeListNode = ClipboardHelper.PasteTestContainer(Owner);
          Owner.TreeView.SelectOneNodeIntelligent(createdTreeListNode);
          }
        }
      }

    #endregion

    #region archiveToolStripMenuItem_Click

    /// <summary>
    /// Archives this container through a wizard, then moves the tree view from the container's old
    /// place to its place inside the archive.
    /// </summary>
    void archiveToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      // A container already in the archive is refused with a warning, and the wizard never opens.
      if(new TestContainerController(Owner.Item.Project).IsInArchive(Owner.Item))
        {
        MyMessageBox.Show(new MyMessageBoxInformation
                            {
                            Owner = GetSomeControl(),
                            Text = Properties.Resources.SR_CannotArchiveAgain,
                            Caption = String.Format("SybeNix Management {0}", AppVersion.AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning
                            });
        return;
        }

      using (ArchiveTestContainerOrTestPlanWizardForm form = new ArchiveTestContainerOrTestPlanWizardForm())
        {
        form.Initialize(Owner.Item);
        if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
          {
          using (new WaitCursor(GetSomeControl()))
            {
            // parent is this container's node and parent2 is the node above it.
            TreeListNode parent = Owner.ConnectedNode;
            TreeListNode parent2 = parent.ParentNode;

            // The node above is selected before this container's node is removed, so the selection
            // never rests on a node that no longer exists.
            parent2.SelectNode(parent2.TreeList);
            parent.RemoveNode(parent2.TreeList);

            // Looks up the node for the archive the wizard chose. If it is not found, the old node
            // is still removed and UpdateUI still runs.
            var nodes = ((CoreMainTreeControlNew)(object)parent2.TreeList).SelectOneObjectIntelligent(form.Archive, null);
            if (nodes != null && nodes.Count > 0)
              {
              TreeListNode archiveNode = nodes[0];
              // Collapses the archive node, drops its loaded children and adds a dummy child, so
              // the next expand loads its content fresh, including the item just archived.
              archiveNode.Expanded = false;
              archiveNode.Nodes.Clear();
              ((CoreMainTreeControlNew)(object)archiveNode.TreeList).CheckAddDummyNode(archiveNode);

              TreeItemHolderBase tag = (TreeItemHolderBase)archiveNode.Tag;
              // Expanding through the holder's node then loads the archive's children. The
              // following lookup passes the archive node as its second argument, where the first
              // lookup passed null.
              tag.ConnectedNode.Expanded = true;

              ((CoreMainTreeControlNew)(object)parent2.TreeList).SelectOneObjectIntelligent(Owner.Item, new MyTreeListNodeList(parent2.TreeList)
                                                                          {
                                                                            tag.ConnectedNode
                                                                          });
              }

            // Re-evaluates the menu items after the archive has changed this container.
            UpdateUI();
            }
          }
        }
      }

    #endregion

    #region copyAsNewToolStripMenuItem_Click

    /// <summary>
    /// Copies the container as new through a wizard, then reloads the node under which the copy was
    /// placed.
    /// </summary>
    void copyAsNewToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      using (CopyNewTestContainerOrTestPlanWizardForm form = new CopyNewTestContainerOrTestPlanWizardForm())
        {
        form.ElementToCopy = Owner.Item;
        TreeItemHolderBase testPlanRootTreeItemHolder = Owner;
        // Walks up the Parent chain to the nearest TestPlanRootTreeItemHolder. The result is null
        // if no ancestor has that type.
        while (testPlanRootTreeItemHolder != null && ! (testPlanRootTreeItemHolder is TestPlanRootTreeItemHolder))
          testPlanRootTreeItemHolder = testPlanRootTreeItemHolder.Parent;

        if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
          {
          using (new WaitCursor(GetSomeControl()))
            {
            // Tries to find the node of the parent the wizard chose for the copy.
            var nodes = ((CoreMainTreeControlNew)(object)Owner.TreeView).SelectOneObjectIntelligent(form.ParentItem, null);
            // If that parent is not in the tree, falls back to the test plan root node. With no
            // root ancestor either, no node is reloaded, but UpdateUI still runs.
            if( ( nodes == null || nodes.Count <=0 )
              && testPlanRootTreeItemHolder != null )
              {
              nodes = new MyTreeListNodeList(Owner.TreeView)
                        {
                        testPlanRootTreeItemHolder.ConnectedNode
                        };
              }
            if (nodes != null && nodes.Count > 0)
              {
              TreeItemHolderBase holder = (TreeItemHolderBase)nodes[0].Tag;
              // Children are repopulated with a placeholder, and the node is collapsed and
              // expanded again, so the tree reloads them and shows the new copy.
              holder.PopulateChildNodesWithDynamicPlaceholder();
              holder.ConnectedNode.Expanded = false;
              holder.ConnectedNode.Expanded = true;
              }

            UpdateUI();
            }
          }
        }
      }

    #endregion

    #region sortAlphabeticallyToolStripMenuItem_Click

    /// <summary>
    /// Sorts the child data, and updates the tree only when a sort reports true.
    /// </summary>
    void sortAlphabeticallyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      using (new WaitCursor(Owner.TreeView))
        {
        // Because || short-circuits, the child test plans are sorted only when the container sort
        // returns false.
        if (SortHelper.SortChildTestContainersAlphabetically(Owner.Item) || SortHelper.SortChildTestPlansAlphabetically(Owner.Item))
          {
          // Dynamic children are refreshed first, then the nodes are sorted to match the data, and
          // numbering runs last on the final order.
          Owner.CheckRefreshDynamicChildren();
          Owner.SortChildrenNew();
          Owner.IntelligentUpdateNodeNumbering();
          }
        }
      }

    #endregion

    #region syncCommentsFromBugTrackerToolStripMenuItem_Click

    void syncCommentsFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      // UpdateUI runs afterwards, so the visibility of both bug tracker items is re-evaluated
      // against the state the sync left behind.
      BugTrackerEditHelper.SyncCommentsFromBugTracker(Owner.TreeView, Owner.Item);
      UpdateUI();
      }

    #endregion

    #region showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click

    void showLastCommentSyncResultFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      // Shows the last sync result, then re-evaluates the menu in the same way as after a sync.
      BugTrackerEditHelper.ShowLastCommentSyncResultFromBugTracker(Owner.TreeView, Owner.Item);
      UpdateUI();
      }

    #endregion

    #region copyPackageToolStripMenuItem_Click

    /// <summary>
    /// Copies a package through a wizard, then reloads the target node. It follows the same steps
    /// as copy-as-new, except that the dialog result is stored before the root holder is searched.
    /// </summary>
    void copyPackageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
      {
      using (CopyPackageWizardForm form = new CopyPackageWizardForm())
        {
        form.Initialize(Owner.Item);
        DialogResult result = form.ShowDialog(MainHost.Current.MainForm);
        // The nearest TestPlanRootTreeItemHolder ancestor is found even when the dialog was
        // cancelled; it is used only on OK.
        TreeItemHolderBase testPlanRootTreeItemHolder = Owner;
        while (testPlanRootTreeItemHolder != null && !(testPlanRootTreeItemHolder is TestPlanRootTreeItemHolder))
          testPlanRootTreeItemHolder = testPlanRootTreeItemHolder.Parent;

        if (result == DialogResult.OK)
          {
          using (new WaitCursor(GetSomeControl()))
            {
            var nodes = ((CoreMainTreeControlNew)(object)Owner.TreeView).SelectOneObjectIntelligent(form.ParentItem, null);
            // If the chosen parent has no node in the tree, the test plan root node is reloaded
            // instead, when there is one.
            if ((nodes == null || nodes.Count <= 0)
              && testPlanRootTreeItemHolder != null)
              {
              nodes = new MyTreeListNodeList(Owner.TreeView)
                        {
                          testPlanRootTreeItemHolder.ConnectedNode
                        };
              }
            if (nodes != null && nodes.Count > 0)
              {
              TreeItemHolderBase holder = (TreeItemHolderBase)nodes[0].Tag;
              // Repopulating, then collapsing and expanding, makes the tree show the copied
              // package under its new parent.
              holder.PopulateChildNodesWithDynamicPlaceholder();
              holder.ConnectedNode.Expanded = false;
              holder.ConnectedNode.Expanded = true;
              }

            UpdateUI();
            }
          }
        }
      }

    #endregion

    #endregion
    }
  }
