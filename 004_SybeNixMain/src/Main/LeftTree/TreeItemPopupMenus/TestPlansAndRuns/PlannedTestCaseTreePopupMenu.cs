/*
 * Builds and drives the right-click menu for a planned test case node in the left tree.
 * CreateMenuItems creates every entry and stores each in a field through an out parameter.
 * UpdateUI must run after that: it builds a PlannedTestCaseUserActionsController for the current
 * project and user and enables each entry from its answers. Click handlers act on the owning
 * holder's item through EditHelper, the clipboard, the tree view or DeleteItem. Delete repeats a
 * deeper permission check when clicked and shows a message instead of deleting if that check
 * fails.
 */
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System;
using System.Windows.Forms;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestCase;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;

public class PlannedTestCaseTreePopupMenu : TreeItemHolderBasePopupMenu
{
    /// <summary>
    /// Each of these fields is null until CreateMenuItems assigns it through its out parameter, so
    /// UpdateUI and the public accessors depend on that call having run first.
    /// </summary>
    private BarButtonItem _continueToolStripMenuItem;
    private BarButtonItem _copyToolStripMenuItem;
    private BarButtonItem _cutToolStripMenuItem;
    private BarButtonItem _deleteToolStripMenuItem;
    private BarButtonItem _editPlannedTestCaseToolStripMenuItem;
    private BarButtonItem _moveDownToolStripMenuItem;
    private BarButtonItem _moveUpToolStripMenuItem;
    private BarButtonItem _refreshAllToolStripMenuItem;
    private BarSubItem _reportingToolStripMenuItem;
    private BarSubItem _moreToolStripMenuItem;
    private BarButtonItem _showLinkedItemToolStripMenuItem;
    private BarButtonItem _copyLinkToolStripMenuItem;

    public PlannedTestCaseTreePopupMenu(BarManager manager, SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner)
    {
    }

    /// <summary>
    /// Casts the base owner, so using this property throws InvalidCastException if the menu was
    /// constructed with a holder of any other type.
    /// </summary>
    internal PlannedTestCaseTreeItemHolder Owner => (PlannedTestCaseTreeItemHolder)base.Owner;

    /// <summary>
    /// Hands the Reporting submenu created in CreateMenuItems to the base class; it is created
    /// without a click handler of its own.
    /// </summary>
    protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;

    protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ReportingPlannedTestCaseTreeItemPopupMenusInformation(this));

    /// <summary>
    /// Read-only accessors that expose the created buttons outside the class; each returns null
    /// before CreateMenuItems has run.
    /// </summary>
    public BarButtonItem editPlannedTestCaseToolStripMenuItem => _editPlannedTestCaseToolStripMenuItem;
    public BarButtonItem continueToolStripMenuItem => _continueToolStripMenuItem;
    public BarButtonItem cutToolStripMenuItem => _cutToolStripMenuItem;
    public BarButtonItem copyToolStripMenuItem => _copyToolStripMenuItem;
    public BarButtonItem deleteToolStripMenuItem => _deleteToolStripMenuItem;
    public BarButtonItem moveUpToolStripMenuItem => _moveUpToolStripMenuItem;
    public BarButtonItem moveDownToolStripMenuItem => _moveDownToolStripMenuItem;

    /// <summary>
    /// Entries with BeginGroup set to true start a new visual group, which gives edit and continue,
    /// then cut, copy and delete, then move up and down, then Reporting, then Refresh All together
    /// with More.
    /// </summary>
    protected override void CreateMenuItems()
    {
        AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editPlannedTestCaseToolStripMenuItem_Click, out _editPlannedTestCaseToolStripMenuItem));
        AddItem(CreateButton(PopupMenuResources.SR_ContinueTestRun, PopupMenuResources.Img_ContinueTestRun, continueToolStripMenuItem_Click, out _continueToolStripMenuItem));
        AddItem(CreateButton(PopupMenuResources.SR_Cut, null, cutToolStripMenuItem_Click, out _cutToolStripMenuItem)).BeginGroup = true;
        AddItem(CreateButton(PopupMenuResources.SR_Copy, null, copyToolStripMenuItem_Click, out _copyToolStripMenuItem));
        AddItem(CreateButton(PopupMenuResources.SR_Delete, null, deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem));
        AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp, moveUpToolStripMenuItem_Click, out _moveUpToolStripMenuItem)).BeginGroup = true;
        AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown, moveDownToolStripMenuItem_Click, out _moveDownToolStripMenuItem));
        AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
        AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;

        // More
        AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));
        // Show Linked Items and Copy Link go into the More submenu rather than the top level.
        _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLinkedItems, null, showLinkedItemToolStripMenuItem_Click, out _showLinkedItemToolStripMenuItem));
        _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyLink, PopupMenuResources.Img_CopyLink, copyLinkToolStripMenuItem_Click, out _copyLinkToolStripMenuItem));
    }

    internal override void UpdateUI()
    {
        base.UpdateUI();
        // A new controller is built on every update, so the enabled states follow whichever
        // project and user are current at the moment the menu is refreshed.
        PlannedTestCaseUserActionsController userActionsController = new(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
        _continueToolStripMenuItem.Enabled = userActionsController.CanContinueTestRun(Owner.Item);
        _editPlannedTestCaseToolStripMenuItem.Enabled = userActionsController.CanEditPlannedTestCase(Owner.Item);
        _deleteToolStripMenuItem.Enabled = userActionsController.CanDeletePlannedTestCase(Owner.Item);
        _copyToolStripMenuItem.Enabled = userActionsController.CanCopyPlannedTestCase(Owner.Item);
        _cutToolStripMenuItem.Enabled = userActionsController.CanCutPlannedTestCase(Owner.Item);
        // Move up and down use the base class properties instead of the controller, so their
        // enabled state depends only on what those properties report.
        _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
        _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
        _showLinkedItemToolStripMenuItem.Enabled = userActionsController.CanShowLinkedItems(Owner.Item);
    }

    private void showLinkedItemToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => EditHelper.ShowLinkedItems(this);

    /// <summary>
    /// The helper is named with its full namespace here, while the other handlers use the
    /// unqualified EditHelper.
    /// </summary>
    private void copyLinkToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases.EditHelper.CopyLinkToClipboard(Owner.Item);

    private static void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => MainHost.Current.MainForm.MainTree.RefreshAll();

    private void editPlannedTestCaseToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => EditHelper.EditPlannedTestCase(Owner);

    /// <summary>
    /// The wait cursor is disposed when the method ends, so it is shown only while the item is
    /// being put on the clipboard.
    /// </summary>
    private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        using Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursor tmpCursor = new(GetSomeControl());
        // The true argument separates copy from cut, which passes false for the same item.
        SybeNixClipboard.PutOnClipboard(Owner.Item, true);
    }

    private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        using Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursor tmpCursor = new(GetSomeControl());
        SybeNixClipboard.PutOnClipboard(Owner.Item, false);
    }

    private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        PlannedTestCaseUserActionsController userActionsController = new(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
        // The enabled state from UpdateUI only uses CanDeletePlannedTestCase; at click time this
        // deeper check runs again before anything is deleted.
        if (userActionsController.DeepCheckCanDeletePlannedTestUnit(Owner.Item))
        {
            DeleteItem();
        }
        else
        {
            // SybeNixId 1435 Abfangen, dass TestRun gelöscht wird, obwohl er einem TestCase zugeordnet ist.
            MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = GetSomeControl(),
                Text = Resources.NotDeletableTestCaseBecauseOfTestRuns,
                Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                Buttons = MessageBoxButtons.OK,
                Icon = MessageBoxIcon.Asterisk
            });
        }
    }

    private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        // After the node moves, the numbering is refreshed with AsynchronousMode.None, because the
        // sibling positions have changed.
        Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
        Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.None);
    }

    private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
        Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.None);
    }

    private void continueToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        => EditHelper.ContinueTest(Owner);
}
