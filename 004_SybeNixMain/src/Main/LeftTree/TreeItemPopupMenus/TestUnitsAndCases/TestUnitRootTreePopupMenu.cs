/*
 * Builds the context menu for the root node of the test-unit tree and keeps its items in step with
 * what the current project and user allow. CreateMenuItems creates the items and stores each one
 * in a field through out parameters. UpdateUI and the drop-down handler then read those fields, so
 * creation must happen before either runs. Every permission check builds a new
 * TestUnitRootUserActionsController from the current project and its current user. Import handlers
 * show a modal wizard and, on OK, rebuild the owner node's children and refresh item states, while
 * new-unit, paste and sync actions go to helper classes with this menu as context.
 */
using System;

using DevExpress.XtraBars;

using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Excel;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Project;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Universal;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestUnitRoot;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
  public class TestUnitRootTreePopupMenu : TreeItemHolderBasePopupMenu
  {
    private BarButtonItem _exportTestCasesToExcelToolStripMenuItem;
    /// <summary>
    /// Parent of the import, export and sync buttons; its child items get their visibility when it
    /// opens, not when the menu is built.
    /// </summary>
    private BarSubItem _importExportToolStripMenuItem;
    private BarButtonItem _importTestCasesFromBugTrackerToolStripMenuItem;
    private BarButtonItem _importTestCasesFromExcelToolStripMenuItem;
    private BarButtonItem _importTestCasesFromOtherProjectToolStripMenuItem;
    private BarButtonItem _importWorkItemsFromTfsToolStripMenuItem;
    private BarButtonItem _newTestUnitToolStripMenuItem;
    private BarButtonItem _pasteToolStripMenuItem;
    private BarButtonItem _refreshAllToolStripMenuItem;
    /// <summary>
    /// Created with no click handler and handed to the base class through
    /// ExtendedReportingMenuItem.
    /// </summary>
    private BarSubItem _reportingToolStripMenuItem;
    private BarButtonItem _syncWorkItemsWithTfsToolStripMenuItem;
    private BarButtonItem _syncIssuesWithBugTrackerToolStripMenuItem;

    public TestUnitRootTreePopupMenu(BarManager manager, Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner)
      : base(manager, owner)
    {
    }

    /// <summary>
    /// A direct cast, so this throws InvalidCastException if the owner given to the constructor is
    /// not a TestUnitRootTreeItemHolder.
    /// </summary>
    internal TestUnitRootTreeItemHolder Owner
    {
      get { return (TestUnitRootTreeItemHolder)base.Owner; }
    }

    protected override BarSubItem ExtendedReportingMenuItem
    {
      get { return _reportingToolStripMenuItem; }
    }

    protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
    {
      get
      {
        // The information object is built only when CheckGetReportInfo calls this delegate, which
        // receives this menu as its source.
        return CheckGetReportInfo(delegate
          {
            return new ReportingTestUnitRootTreeItemPopupMenusInformation(this);
          }
          );
      }
    }

    /// <summary>
    /// Only the paste button is exposed outside the class; the other items stay private.
    /// </summary>
    public BarButtonItem PasteToolStripMenuItem
    {
      get { return _pasteToolStripMenuItem; }
    }

    protected override void CreateMenuItems()
    {
      // Items appear in the order added, and each BeginGroup = true draws a separator above its
      // item. This gives separate groups for Excel, the bug tracker, other projects and TFS inside
      // the sub-menu, and for paste, reporting and refresh at the top level.
      AddItem(CreateButton(PopupMenuResources.SR_NewTestUnit, PopupMenuResources.Img_NewTestUnit, newTestUnitToolStripMenuItem_Click, out _newTestUnitToolStripMenuItem));
      // The sub-item reacts to DropDownOpening instead of a click, so its children's visibility
      // can be decided each time it opens.
      AddItem(CreateSubItem(PopupMenuResources.SR_ImportExport, null, importExportToolStripMenuItem_DropDownOpening, out _importExportToolStripMenuItem));
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromExcel, PopupMenuResources.Img_ImportTestCaseFromExcel, importTestCasesFromExcelToolStripMenuItem_Click, out _importTestCasesFromExcelToolStripMenuItem));
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ExportTestCasesToExcel, PopupMenuResources.Img_ExportTestCaseToExcel, exportTestCasesToExcelToolStripMenuItem_Click, out _exportTestCasesToExcelToolStripMenuItem));
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromBugTracker, PopupMenuResources.Img_ImportTestCasesFromBugTracker, importTestCasesFromBugTrackerToolStripMenuItem_Click, out _importTestCasesFromBugTrackerToolStripMenuItem)).BeginGroup = true;
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithBugTracker, null, syncIssuesWithBugTrackerToolStripMenuItem_Click, out _syncIssuesWithBugTrackerToolStripMenuItem));
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportTestCasesFromOtherProject, null, importTestCasesFromOtherProjectToolStripMenuItem_Click, out _importTestCasesFromOtherProjectToolStripMenuItem)).BeginGroup = true;
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ImportWorkItemsFromTfs, PopupMenuResources.Img_ImportWorkItemsFromTfs, importWorkItemsFromTfsToolStripMenuItem_Click, out _importWorkItemsFromTfsToolStripMenuItem)).BeginGroup = true;
      _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithTfs, null, syncWorkItemsWithTfsToolStripMenuItem_Click, out _syncWorkItemsWithTfsToolStripMenuItem));
      AddItem(CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem)).BeginGroup = true;
      AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
      AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;
    }

    internal override void UpdateUI()
    {
      base.UpdateUI();
      // A new controller on each call makes the states reflect the current project and user at
      // that moment. A current project with settings must exist, or this line throws.
      var controller = new TestUnitRootUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
      // Both conditions must hold. With permission to paste but no TestUnit on the clipboard, the
      // item stays disabled.
      PasteToolStripMenuItem.Enabled = controller.CanPaste() && SybeNixClipboardBase.IsOnClipboard<TestUnit>();
      _newTestUnitToolStripMenuItem.Enabled = controller.CanAddNewTestUnit();
      _importExportToolStripMenuItem.Enabled = controller.CanImportExport();

      _exportTestCasesToExcelToolStripMenuItem.Enabled = controller.CanExportTestCasesToExcel();

      _importExportToolStripMenuItem.Enabled = controller.CanImportExport();

      // Sync visibility is set here as well as on drop-down opening. The import items' visibility
      // is set only on opening.
      _syncWorkItemsWithTfsToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromTfs());

      _syncIssuesWithBugTrackerToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromBugTracker());
    }

    private void newTestUnitToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EditHelper.AddNewTestUnit(this);
    }

    private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // The paste is handed to ClipboardHelper with this menu as context.
      ClipboardHelper.PasteTestUnitToTestUnitOrRoot(this);
      // Renumbering runs asynchronously, so child numbers may update after this handler returns.
      Owner.IntelligentUpdateChildNodeNumbering(AsynchronousMode.Asynchronous);
    }

    private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Refreshes the whole main tree, not only this node.
      MainHost.Current.MainForm.MainTree.RefreshAll();
    }

    private void importTestCasesFromOtherProjectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // The using block disposes the wizard after the dialog closes, on both OK and cancel.
      using (var importForm = new NewImportTestCasesFromOtherProjectWizardForm())
      {
        importForm.Initialize(null);
        if (importForm.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
        {
          // On OK, children are rebuilt around a dynamic placeholder and the dynamic children are
          // reloaded for the connected node.
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          // Collapsing and then re-expanding the node makes the tree show the rebuilt children.
          // Every import handler repeats the same four steps.
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          // Re-evaluates permissions and clipboard so item states match the project after the
          // import.
          UpdateUI();
        }
      }
    }

    private void importTestCasesFromExcelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Same flow as the other-project import; only the wizard type differs.
      using (var importForm = new ImportTestCasesFromExcelWizardForm())
      {
        importForm.Initialize(null);
        if (importForm.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
        {
          Owner.PopulateChildNodesWithDynamicPlaceholder();
          Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
          Owner.ConnectedNode.Expanded = false;
          Owner.ConnectedNode.Expanded = true;
          UpdateUI();
        }
      }
    }

    private void exportTestCasesToExcelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      using (var exportForm = new ExportTestCasesWizardForm())
      {
        // The cast to TestUnit makes the compiler pick the Initialize overload that takes a
        // TestUnit when null is passed.
        exportForm.Initialize((TestUnit)null);
        if (exportForm.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
        {
          // Export leaves the tree unchanged, so only item states are refreshed, with no node
          // rebuild.
          UpdateUI();
        }
      }
    }

    private void importWorkItemsFromTfsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Same wizard-then-rebuild flow as the other imports, using the TFS work-item wizard.
      using (var importForm = new ImportWorkItemsFromTfsWizardForm())
      {
        importForm.Initialize(null);
        if (importForm.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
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
    /// Runs each time the sub-menu opens. Each TFS and bug-tracker item is shown only if the
    /// controller allows its action at that moment, so a change in settings shows up without
    /// rebuilding the menu.
    /// </summary>
    private void importExportToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      var controller = new TestUnitRootUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
      _importWorkItemsFromTfsToolStripMenuItem.SetVisible(controller.CanImportTestCasesFromTfs());
      _syncWorkItemsWithTfsToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromTfs());
      _importTestCasesFromBugTrackerToolStripMenuItem.SetVisible(controller.CanImportTestCasesFromBugTracker());
      _syncIssuesWithBugTrackerToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromBugTracker());
    }

    private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // The sync is done by EditHelper. Unlike the imports, this handler does not rebuild the tree
      // itself.
      EditHelper.DoSyncWorkItemsWithTfs(this);
    }

    private void syncIssuesWithBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Bug-tracker sync is also delegated to EditHelper, with this menu as context.
      EditHelper.DoSyncWorkItemsWithBugTracker(this);
    }

    private void importTestCasesFromBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Same wizard-then-rebuild flow as the other imports, using the bug-tracker issue wizard.
      using (var importForm = new ImportIssuesAsTestCasesFromBugTrackerWizardForm())
      {
        importForm.Initialize(null);
        if (importForm.ShowDialog(MainHost.Current.MainForm) == System.Windows.Forms.DialogResult.OK)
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
