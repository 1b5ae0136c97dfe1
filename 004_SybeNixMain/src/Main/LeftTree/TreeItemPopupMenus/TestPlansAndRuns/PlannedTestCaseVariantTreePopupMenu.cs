/*
 * Builds the right-click menu for a variant node that sits under a planned test case in the left
 * tree. CreateMenuItems creates the edit, continue, Reporting and Refresh All entries and stores
 * them in fields. UpdateUI runs after that and enables edit and continue from a
 * PlannedTestCaseVariantUserActionsController bound to the current project, the current user and
 * this variant's item. Edit and continue reach EditHelper through the parent planned test case
 * holder, not through the variant alone.
 */
using DevExpress.XtraBars;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestCase;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;

public class PlannedTestCaseVariantTreePopupMenu : TreeItemHolderBasePopupMenu
{
    private BarButtonItem _continueToolStripMenuItem;
    private BarButtonItem _editPlannedTestCaseToolStripMenuItem;
    private BarButtonItem _refreshAllToolStripMenuItem;
    private BarSubItem _reportingToolStripMenuItem;

    public PlannedTestCaseVariantTreePopupMenu(BarManager manager, SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner)
    {
    }

    /// <summary>
    /// Casts the base owner, so this property throws InvalidCastException if the menu was
    /// constructed with any other holder type.
    /// </summary>
    internal PlannedTestCaseVariantTreeItemHolder Owner => (PlannedTestCaseVariantTreeItemHolder)base.Owner;

    protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ExtendedReportingPlannedTestCaseVariantTreeItemPopupMenusInformation(this));

    protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;

    /// <summary>
    /// These accessors return null until CreateMenuItems has assigned the fields.
    /// </summary>
    public BarButtonItem editPlannedTestCaseToolStripMenuItem => _editPlannedTestCaseToolStripMenuItem;
    public BarButtonItem continueToolStripMenuItem => _continueToolStripMenuItem;

    protected override void CreateMenuItems()
    {
        AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editPlannedTestCaseToolStripMenuItem_Click, out _editPlannedTestCaseToolStripMenuItem));
        AddItem(CreateButton(PopupMenuResources.SR_ContinueTestRun, PopupMenuResources.Img_ContinueTestRun, continueToolStripMenuItem_Click, out _continueToolStripMenuItem));
        AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
        AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;
    }

    internal override void UpdateUI()
    {
        base.UpdateUI();
        // Unlike the planned test case controller, this one receives the item in its constructor,
        // so its checks take no arguments; it is rebuilt on every update for the current project
        // and user.
        PlannedTestCaseVariantUserActionsController userActionsController = new(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser, Owner.Item);
        _continueToolStripMenuItem.Enabled = userActionsController.CanContinueTestRun();
        _editPlannedTestCaseToolStripMenuItem.Enabled = userActionsController.CanEditPlannedTestCase();
    }

    private void editPlannedTestCaseToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => EditHelper.EditPlannedTestCase(Owner.PlannedTestCaseHolder, Owner);

    private void continueToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => EditHelper.ContinueTest(Owner.PlannedTestCaseHolder);

    private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => MainHost.Current.MainForm.MainTree.RefreshAll();
}
