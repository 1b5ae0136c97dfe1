/*
 * Provides the right-click menu for a test-unit node in the left tree, and turns each menu choice
 * into an action on the test unit held by the node's TestUnitTreeItemHolder. CreateMenuItems
 * builds the items once, reading project settings to decide whether the quick-test-case and
 * create-from-requirements buttons exist at all. UpdateUI then enables or disables items by asking
 * a TestUnitUserActionsController built for the current project and user, and the import/export
 * submenu recomputes which of its items are visible each time it opens. Click handlers hand the
 * work to clipboard, edit and wizard helpers, all acting on Owner.Item and the project in
 * AppHost.MainHost.Current. After a wizard that adds test cases succeeds, the handler rebuilds the
 * node's children so they show up in the tree.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
  using System;
  using System.Windows.Forms;
  using ExtendedControlsLibrary.Specialized.MessageBox;
  using SybeNix.AppVersion;
  using SybeNix.Main.AppHost;
  using SybeNix.Main.Clipboard;
  using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
  using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
  using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestUnit;
  using SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker;
  using SybeNix.Main.TestUnitsAndCases.ExportImport.Excel;
  using SybeNix.Main.TestUnitsAndCases.ExportImport.Project;
  using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
  using SybeNix.Main.TestUnitsAndCases.ExportImport.Universal;
  using SybeNix.Main.TestUnitsAndCases.TestUnits;
  using SybeNix.Main.Properties;
  using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
  using Ralvenor.VoyagerLibrary.WinForms.Common;
  using DevExpress.XtraBars;

  /// <summary>
  /// Menu shown for a test-unit tree item; the BarManager and owning holder are passed straight to
  /// the base popup menu.
  /// </summary>
  public class TestUnitTreePopupMenu : TreeItemHolderBasePopupMenu
  {
    /// <summary>
    /// These fields are filled through out parameters in CreateMenuItems and stay null until it
    /// runs. The quick-test-case and create-from-requirements fields stay null for good if their
    /// project setting was off at build time.
    /// </summary>
    private BarButtonItem _copyToolStripMenuItem;
    private BarButtonItem _cutToolStripMenuItem;
    private BarButtonItem _deleteToolStripMenuItem;
    private BarButtonItem _editTestUnitToolStripMenuItem;
    private BarButtonItem _exportTestCasesToExcelToolStripMenuItem;
    private BarSubItem _importExportToolStripMenuItem;
    private BarButtonItem _importTestCasesFromBugTrackerToolStripMenuItem;
    private BarButtonItem _importTestCasesFromExcelToolStripMenuItem;
    private BarButtonItem _importTestCasesFromOtherProjectToolStripMenuItem;
    private BarButtonItem _importWorkItemsFromTfsToolStripMenuItem;
    private BarButtonItem _moveDownToolStripMenuItem;
    private BarButtonItem _moveUpToolStripMenuItem;
    private BarButtonItem _newTestCaseQuickToolStripMenuItem;
    private BarButtonItem _createTestCasesToolStripMenuItem;
    private BarButtonItem _newTestCaseToolStripMenuItem;
    private BarButtonItem _newTestSuitToolStripMenuItem;
    private BarButtonItem _pasteToolStripMenuItem;
    private BarButtonItem _refreshAllToolStripMenuItem;
    private BarSubItem _reportingToolStripMenuItem;
    private BarButtonItem _syncWorkItemsWithTfsToolStripMenuItem;
    private BarButtonItem _syncIssuesWithBugTrackerToolStripMenuItem;

    public TestUnitTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
      : base(manager, owner)
    {
    }

    /// <summary>
    /// Casts the base owner to the test-unit holder type; an owner of any other type makes this
    /// cast throw InvalidCastException.
    /// </summary>
    internal TestUnitTreeItemHolder Owner
    {
      get { return (TestUnitTreeItemHolder)base.Owner; }
    }

    /// <summary>
    /// Hands the Reporting submenu to the base class, which fills it; this menu attaches no handler
    /// to that submenu.
    /// </summary>
    protected override BarSubItem ExtendedReportingMenuItem
    {
      get { return _reportingToolStripMenuItem; }
    }

    protected override SybeNix.Main.Reporting.TreeItemPopupMenusInformation.ReportingTreeItemPopupMenusInformationBase ReportInfo
    {
      // Passes CheckGetReportInfo a factory that builds the reporting information for this menu.
      get
      {
        return this.CheckGetReportInfo(() => new ReportingTestUnitTreeItemPopupMenusInformation(this));
      }
    }

    /// <summary>
    /// This and the following getters expose the buttons created in CreateMenuItems; each returns
    /// null if read before that method has run.
    /// </summary>
    public BarButtonItem editTestUnitToolStripMenuItem
    {
      get { return this._editTestUnitToolStripMenuItem; }
    }

    public BarButtonItem cutToolStripMenuItem
    {
      get { return this._cutToolStripMenuItem; }
    }

    public BarButtonItem copyToolStripMenuItem
    {
      get { return this._copyToolStripMenuItem; }
    }

    public BarButtonItem pasteToolStripMenuItem
    {
      get { return this._pasteToolStripMenuItem; }
    }

    public BarButtonItem deleteToolStripMenuItem
    {
      get { return this._deleteToolStripMenuItem; }
    }

    public BarButtonItem moveUpToolStripMenuItem
    {
      get { return this._moveUpToolStripMenuItem; }
    }

    public BarButtonItem moveDownToolStripMenuItem
    {
      get { return this._moveDownToolStripMenuItem; }
    }

    /// <summary>
    /// Call order sets display order, and each BeginGroup = true starts a new separated group.
    /// Items are chosen from the settings as they stand when this runs, so later changes to those
    /// settings do not add or remove buttons.
    /// </summary>
    protected override void CreateMenuItems()
    {
      AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editTestUnitToolStripMenuItem_Click, out this._editTestUnitToolStripMenuItem));

      AddItem(CreateButton(PopupMenuResources.SR_NewTestUnit, PopupMenuResources.Img_NewTestUnit, newTestUnitToolStripMenuItem_Click, out this._newTestSuitToolStripMenuItem)).BeginGroup = true;
      AddItem(CreateButton(PopupMenuResources.SR_NewTestCase, PopupMenuResources.Img_NewTestCase, newTestCaseToolStripMenuItem_Click, out this._newTestCaseToolStripMenuItem));

      // The && short-circuits, so Settings is only read once a project is loaded; with no project
      // both optional buttons are left out.
      bool quick = AppHost.MainHost.Current.CurrentProject.IsLoaded && AppHost.MainHost.Current.CurrentProject.Settings.SettingsQuickStyles.AllowQuickTestCases;
      if (quick)
      {
        AddItem(CreateButton(PopupMenuResources.SR_NewTestCaseQuick, PopupMenuResources.Img_NewTestCaseQuick, newTestCaseQuickToolStripMenuItem_Click, out this._newTestCaseQuickToolStripMenuItem));
      }

      bool req = AppHost.MainHost.Current.CurrentProject.IsLoaded && AppHost.MainHost.Current.CurrentProject.Settings.RequirementsEnabled;
      if (req)
      {
        AddItem(CreateButton(PopupMenuResources.SR_CreateTestCasesFromRequirements, null, this.createTestCasesToolStripMenuItem_Click, out this._createTestCasesToolStripMenuItem));
      }

      // The separator before Import/Export appears only when an optional button sits above it.
      // Example: quick=false and req=false puts Import/Export directly under New Test Case with no
      // separator; quick=true adds one.
      AddItem(CreateSubItem(PopupMenuResources.SR_ImportExport, null, this.importExportToolStripMenuItem_DropDownOpening, out this._importExportToolStripMenuItem)).BeginGroup = quick || req;

      // The submenu holds four groups: Excel import/export, bug-tracker import/sync, import from
      // another project, and TFS import/sync. The DropDownOpening handler toggles visibility only
      // for the bug-tracker and TFS items.
      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromExcel, PopupMenuResources.Img_ImportTestCaseFromExcel, importTestCasesFromExcelToolStripMenuItem_Click, out this._importTestCasesFromExcelToolStripMenuItem));
      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ExportTestCasesToExcel, PopupMenuResources.Img_ExportTestCaseToExcel, exportTestCasesToExcelToolStripMenuItem_Click, out this._exportTestCasesToExcelToolStripMenuItem));

      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromBugTracker, PopupMenuResources.Img_ImportTestCasesFromBugTracker, importTestCasesFromBugTrackerToolStripMenuItem_Click, out this._importTestCasesFromBugTrackerToolStripMenuItem)).BeginGroup = true;
      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithBugTracker, null, syncIssuesWithBugTrackerToolStripMenuItem_Click, out this._syncIssuesWithBugTrackerToolStripMenuItem));

      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromOtherProject, null, importTestCasesFromOtherProjectToolStripMenuItem_Click, out this._importTestCasesFromOtherProjectToolStripMenuItem)).BeginGroup = true;

      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportWorkItemsFromTfs, PopupMenuResources.Img_ImportWorkItemsFromTfs, importWorkItemsFromTfsToolStripMenuItem_Click, out this._importWorkItemsFromTfsToolStripMenuItem)).BeginGroup = true;
      this._importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithTfs, null, syncWorkItemsWithTfsToolStripMenuItem_Click, out this._syncWorkItemsWithTfsToolStripMenuItem));

      AddItem(CreateButton(PopupMenuResources.SR_Cut, null, cutToolStripMenuItem_Click, out this._cutToolStripMenuItem)).BeginGroup = true;
      AddItem(CreateButton(PopupMenuResources.SR_Copy, null, copyToolStripMenuItem_Click, out this._copyToolStripMenuItem));
      AddItem(CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out this._pasteToolStripMenuItem));
      AddItem(CreateButton(PopupMenuResources.SR_Delete, null, deleteToolStripMenuItem_Click, out this._deleteToolStripMenuItem));

      AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp, moveUpToolStripMenuItem_Click, out this._moveUpToolStripMenuItem)).BeginGroup = true;
      AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown, moveDownToolStripMenuItem_Click, out this._moveDownToolStripMenuItem));

      // Reporting submenu with no click handler; its contents come through
      // ExtendedReportingMenuItem.
      AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out this._reportingToolStripMenuItem)).BeginGroup = true;

      AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out this._refreshAllToolStripMenuItem)).BeginGroup = true;
    }

    /// <summary>
    /// Runs after base.UpdateUI. It builds a new controller on each call so permissions reflect the
    /// current project and user, then sets the Enabled state of each item from it.
    /// </summary>
    internal override void UpdateUI()
    {
      base.UpdateUI();

      var uaCtrl = new TestUnitUserActionsController(AppHost.MainHost.Current.CurrentProject, AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser);

      // Paste requires both an item of a suitable type and the controller's consent. Example: an
      // empty clipboard, or one holding anything other than a TestUnit or TestCase, leaves Paste
      // disabled even if CanPasteToTestUnit returns true.
      this._pasteToolStripMenuItem.Enabled = (SybeNixClipboardBase.IsOnClipboard<Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit>() || SybeNixClipboardBase.IsOnClipboard<Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCase>()) && uaCtrl.CanPasteToTestUnit(this.Owner.Item);
      this._copyToolStripMenuItem.Enabled = uaCtrl.CanCopyTestUnit(this.Owner.Item);
      this._cutToolStripMenuItem.Enabled = uaCtrl.CanCutTestUnit(this.Owner.Item);
      this._deleteToolStripMenuItem.Enabled = uaCtrl.CanDeleteTestUnit(this.Owner.Item);
      this._editTestUnitToolStripMenuItem.Enabled = uaCtrl.CanEditTestUnit(this.Owner.Item);
      // Move availability comes from base-class properties, not from the controller.
      this._moveUpToolStripMenuItem.Enabled = this.IsMoveUpEnabled;
      this._moveDownToolStripMenuItem.Enabled = this.IsMoveDownEnabled;
      this._importExportToolStripMenuItem.Enabled = uaCtrl.CanImportExport(this.Owner.Item);

      // One CanAddTestCase result drives both New Test Case and Create From Requirements; the
      // quick variant has its own check.
      var enableAdd = uaCtrl.CanAddTestCase(this.Owner.Item);
      var enableAddQuick = uaCtrl.CanAddQuickTestCase(this.Owner.Item);

      // SetEnable is used on the two buttons that may be null when their setting was off during
      // CreateMenuItems.
      this._newTestCaseQuickToolStripMenuItem.SetEnable(enableAddQuick);

      this._createTestCasesToolStripMenuItem.SetEnable(enableAdd);
      this._newTestCaseToolStripMenuItem.SetEnable(enableAdd);

      this._newTestSuitToolStripMenuItem.Enabled = uaCtrl.CanAddTestUnit(this.Owner.Item);
    }

    /// <summary>
    /// Copy and cut differ only in the boolean passed to PutOnClipboard: true here, false for cut.
    /// </summary>
    private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursor(GetSomeControl()))
      {
        SybeNixClipboard.PutOnClipboard(this.Owner.Item, true);
      }
    }

    private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursor(GetSomeControl()))
      {
        SybeNixClipboard.PutOnClipboard(this.Owner.Item, false);
      }
    }

    /// <summary>
    /// Three outcomes. If the unit or a child is referenced by a test plan and the setting allows
    /// it, the user must confirm and DeleteItem(false) runs. If the setting forbids it, an
    /// information box is shown and nothing is deleted. An unreferenced unit goes to DeleteItem()
    /// with its default argument and no prompt here.
    /// </summary>
    private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      if (AppHost.MainHost.Current.CurrentProject.TestUnitManager.HasElementOrChildrenTestPlanReferences(this.Owner.Item))
      {
        if (AppHost.MainHost.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
        {
          // DefaultButton is Button2 (Cancel), so pressing Enter does not delete. Only a Yes
          // result proceeds.
          if (MyMessageBox.Show(new MyMessageBoxInformation
                                                    {
                                                      Owner = GetSomeControl(),
                                                      Text = Resources.ConfirmDeleteVariant,
                                                      Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                                                      Buttons = MessageBoxButtons.YesNo,
                                                      Icon = MessageBoxIcon.Question,
                                                      DefaultButton = MessageBoxDefaultButton.Button2
                                                    }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
          {
            DeleteItem(false);
          }
        }
        else
        {
          MyMessageBox.Show(new MyMessageBoxInformation
                                             {
                                               Owner = GetSomeControl(),
                                               Text = Resources.SR_TestUnitTreeContextMenuStrip_deleteToolStripMenuItemClick_Cannot,
                                               Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                                               Buttons = MessageBoxButtons.OK,
                                               Icon = MessageBoxIcon.Asterisk
                                             });
        }
      }
      else
      {
        DeleteItem();
      }
    }

    /// <summary>
    /// Holds the project lock on the item for the whole time the dialog is open. It rereads the
    /// holder from node.Tag so the node reselected afterwards is the same one whose holder was
    /// edited.
    /// </summary>
    private void editTestUnitToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      var node = Owner.ConnectedNode;
      var h = (TestUnitTreeItemHolder)node.Tag;
      using (AppHost.MainHost.Current.CurrentProject.LockManager.Lock(h.Item))
      {
        using (var f = new TestUnitEditForm())
        {
          // The form gets the same item instance the tree shows, which is why the old title is
          // captured before ShowDialog.
          f.TestUnit = h.Item;
          string oldTitle = h.Item.Title;
          if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
          {
            // On OK the item is stored, and the node text is refreshed only when the title
            // actually changed. The node is then reselected and the main tree raises a
            // selection-change notification.
            h.Item.Store();
            if (h.Item.Title != oldTitle)
            {
              h.UpdateToNode();
            }
            Owner.TreeView.SelectOneNodeIntelligent(node);
            AppHost.MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
          }
          else
          {
            // On cancel the item is reloaded, replacing whatever state the form left on the shared
            // instance.
            h.Item.Reload();
          }
        }
      }
    }

    /// <summary>
    /// The node moves first and the numbering is updated afterwards, so numbers follow the new
    /// order. Move Up mirrors this with the opposite direction.
    /// </summary>
    private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursor(GetSomeControl()))
      {
        Owner.TreeView.DoMoveElement(this.Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Down);
        this.Owner.IntelligentUpdateNodeNumbering();
      }
    }

    private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursor(GetSomeControl()))
      {
        Owner.TreeView.DoMoveElement(this.Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Up);
        this.Owner.IntelligentUpdateNodeNumbering();
      }
    }

    /// <summary>
    /// New Test Case and Quick differ only in the first flag passed to AddNewTestCase.
    /// </summary>
    private void newTestCaseToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.AddNewTestCase(false, this.Owner);
    }

    private void createTestCasesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.CreateTestCasesFromReqChapters(this.Owner);
    }

    private void newTestCaseQuickToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.AddNewTestCase(true, this.Owner);
    }

    private void newTestUnitToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.AddNewTestUnit(this);
    }

    /// <summary>
    /// Renumbering follows the paste so the new children receive numbers in their final positions.
    /// </summary>
    private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursor(GetSomeControl()))
      {
        ClipboardHelper.PasteTestCaseOrTestUnitToTestUnit(this);
        Owner.IntelligentUpdateNodeNumbering();
      }
    }

    /// <summary>
    /// Static because it uses nothing of this menu; it refreshes the entire main tree, not just
    /// this node.
    /// </summary>
    private static void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      AppHost.MainHost.Current.MainForm.MainTree.RefreshAll();
    }

    /// <summary>
    /// After OK the children are repopulated and the dynamic children refreshed. Collapsing and
    /// then re-expanding the node makes the tree show the newly imported test cases, and UpdateUI
    /// reapplies the enabled states. If the wizard is cancelled, the tree is left untouched.
    /// </summary>
    private void importTestCasesFromOtherProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var f = new NewImportTestCasesFromOtherProjectWizardForm())
      {
        f.Initialize(Owner.Item);
        if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
        {
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          UpdateUI();
        }
      }
    }

    /// <summary>
    /// Same flow as the other-project import: after OK the child nodes are rebuilt, the node is
    /// re-expanded and the UI updated.
    /// </summary>
    private void importTestCasesFromExcelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var f = new ImportTestCasesFromExcelWizardForm())
      {
        f.Initialize(Owner.Item);
        if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
        {
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          UpdateUI();
        }
      }
    }

    /// <summary>
    /// Unlike the import handlers, export on OK only calls UpdateUI and does not rebuild the child
    /// nodes.
    /// </summary>
    private void exportTestCasesToExcelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var f = new ExportTestCasesWizardForm())
      {
        f.Initialize(Owner.Item);
        if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
        {
          UpdateUI();
        }
      }
    }

    /// <summary>
    /// Same flow as the other import wizards, here for TFS work items.
    /// </summary>
    private void importWorkItemsFromTfsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var f = new ImportWorkItemsFromTfsWizardForm())
      {
        f.Initialize(Owner.Item);
        if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
        {
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          UpdateUI();
        }
      }
    }

    /// <summary>
    /// Runs each time the submenu opens, so visibility reflects the settings and permissions in
    /// force at that moment. It toggles only the TFS and bug-tracker items; the Excel and
    /// other-project items stay visible.
    /// </summary>
    private void importExportToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
    {
      var uaCtrl = new TestUnitUserActionsController(AppHost.MainHost.Current.CurrentProject, AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser);
      this._importWorkItemsFromTfsToolStripMenuItem.SetVisible(uaCtrl.CanImportTestCasesFromTfs(this.Owner.Item));
      this._syncWorkItemsWithTfsToolStripMenuItem.SetVisible(uaCtrl.CanUpdateTestCasesFromTfs(this.Owner.Item));
      this._importTestCasesFromBugTrackerToolStripMenuItem.SetVisible(uaCtrl.CanImportTestCasesFromBugTracker(this.Owner.Item));
      this._syncIssuesWithBugTrackerToolStripMenuItem.SetVisible(uaCtrl.CanUpdateTestCasesFromBugTracker(this.Owner.Item));
    }

    /// <summary>
    /// Both sync actions pass this menu to EditHelper, which performs the sync.
    /// </summary>
    private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.DoSyncWorkItemsWithTfs(this);
    }

    private void syncIssuesWithBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.DoSyncWorkItemsWithBugTracker(this);
    }

    /// <summary>
    /// Same flow as the other import wizards, here for bug-tracker issues imported as test cases.
    /// </summary>
    private void importTestCasesFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var f = new ImportIssuesAsTestCasesFromBugTrackerWizardForm())
      {
        f.Initialize(Owner.Item);
        if (f.ShowDialog(AppHost.MainHost.Current.MainForm) == DialogResult.OK)
        {
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          UpdateUI();
        }
      }
    }
  }
}
