/*
 * Builds and drives the right-click menu for a single test case node in the left tree, using the
 * DevExpress bar items that the base popup menu class supplies. CreateMenuItems builds the items
 * once and stores each one in a field through an out parameter. UpdateUI then enables or hides
 * them for the current project, user and test case. The click handlers act on Owner.Item, the test
 * case behind the node, mostly by handing it to EditHelper, the clipboard, the tree view or the
 * export wizard. UpdateUI relies on CreateMenuItems having filled every field it touches.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestCase;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Universal;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
    /// <summary>
    /// Menu for a test case node; its behaviour depends on the owner passed to the constructor
    /// being a TestCaseTreeItemHolder.
    /// </summary>
    public class TestCaseTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        #region Fields

        /// <summary>
        /// CreateMenuItems fills each of these fields through an out parameter, so they stay null
        /// until it has run.
        /// </summary>
        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _editTestCaseToolStripMenuItem;
        private BarButtonItem _exportTestCasesToExcelToolStripMenuItem;
        private BarSubItem _importExportToolStripMenuItem;
        private BarButtonItem _moveDownToolStripMenuItem;
        private BarButtonItem _moveUpToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;
        private BarButtonItem _syncWorkItemsWithTfsToolStripMenuItem;
        private BarButtonItem _syncIssuesWithBugTrackerToolStripMenuItem;
        private BarSubItem _moreToolStripMenuItem;
        private BarButtonItem _showLinkedItemToolStripMenuItem;
        private BarButtonItem _linkToReqChapterToolStripMenuItem;
        private BarButtonItem _copyLinkToolStripMenuItem;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Hides the base Owner and casts it, so an owner that is not a TestCaseTreeItemHolder
        /// throws InvalidCastException on first use rather than at construction.
        /// </summary>
        internal new TestCaseTreeItemHolder Owner
        {
            get { return (TestCaseTreeItemHolder) base.Owner; }
        }

        /// <summary>
        /// Returns the Reporting submenu made in CreateMenuItems; this class adds no entries to it
        /// and attaches no handler.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get { return _reportingToolStripMenuItem; }
        }

        /// <summary>
        /// Creates the reporting information object only through the delegate handed to
        /// CheckGetReportInfo, passing this menu to it.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(delegate { return new ReportingTestCaseTreeItemPopupMenusInformation(this); });
            }
        }

        /// <summary>
        /// Read-only accessors for the item fields; they return null until CreateMenuItems has run.
        /// </summary>
        public BarButtonItem editTestCaseToolStripMenuItem
        {
            get { return _editTestCaseToolStripMenuItem; }
        }

        public BarButtonItem cutToolStripMenuItem
        {
            get { return _cutToolStripMenuItem; }
        }

        public BarButtonItem copyToolStripMenuItem
        {
            get { return _copyToolStripMenuItem; }
        }

        public BarButtonItem deleteToolStripMenuItem
        {
            get { return _deleteToolStripMenuItem; }
        }

        public BarButtonItem moveUpToolStripMenuItem
        {
            get { return _moveUpToolStripMenuItem; }
        }

        public BarButtonItem moveDownToolStripMenuItem
        {
            get { return _moveDownToolStripMenuItem; }
        }

        #endregion //Properties

        #region Constructors

        public TestCaseTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager, owner)
        {
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Items appear in the order they are added here, and each item whose BeginGroup is set to
        /// true starts a new visual group. The Import/Export and More entries are submenus; their
        /// children are added to the submenu, not to the top level.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editTestCaseToolStripMenuItem_Click,
                                 out _editTestCaseToolStripMenuItem));
            // The Import/Export submenu has its own opening handler, so the sync entries can
            // change visibility each time it drops down.
            AddItem(CreateSubItem(PopupMenuResources.SR_ImportExport, null, importExportToolStripMenuItem_DropDownOpening, out _importExportToolStripMenuItem));
            _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ExportTestCasesToExcel, PopupMenuResources.Img_ExportTestCaseToExcel, exportTestCasesToExcelToolStripMenuItem_Click,
                                 out _exportTestCasesToExcelToolStripMenuItem));
            // Starts a group below the Excel export, so the two sync entries are set apart from
            // it.
            _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithBugTracker, null,
                                                                syncIssuesWithBugTrackerToolStripMenuItem_Click,
                                                                out _syncIssuesWithBugTrackerToolStripMenuItem)).BeginGroup = true;
            _importExportToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_SyncTestCasesWithTfs, null,
                                                                syncWorkItemsWithTfsToolStripMenuItem_Click,
                                                                out _syncWorkItemsWithTfsToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Cut, null, cutToolStripMenuItem_Click, out _cutToolStripMenuItem)).
                BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_Copy, null, copyToolStripMenuItem_Click, out _copyToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Delete, null,
                                 deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp, moveUpToolStripMenuItem_Click,
                                 out _moveUpToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown, moveDownToolStripMenuItem_Click,
                                 out _moveDownToolStripMenuItem));

            // Created with no image handler and no children; it is exposed through
            // ExtendedReportingMenuItem.
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).
                BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click,
                                 out _refreshAllToolStripMenuItem)).BeginGroup = true;
            // The More submenu has no opening handler, so its children keep the state they had
            // when they were created.
            AddItem(CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_ShowLinkedItems, null,
                                                        showLinkedItemToolStripMenuItem_Click,
                                                        out _showLinkedItemToolStripMenuItem));
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_LinkToReqChapter, null,
                                                        linkToReqChapterToolStripMenuItem_Click,
                                                        out _linkToReqChapterToolStripMenuItem));
            _moreToolStripMenuItem.AddItem(CreateButton(PopupMenuResources.SR_CopyLink, PopupMenuResources.Img_CopyLink,
                                                        copyLinkToolStripMenuItem_Click,
                                                        out _copyLinkToolStripMenuItem));
        }

        /// <summary>
        /// A new controller is built on every call from the current project and user, so each call
        /// reflects the rights in force at that moment.
        /// </summary>
        internal override void UpdateUI()
        {
            // Runs the base update first, so the values set below take precedence for these items.
            base.UpdateUI();

            TestCaseUserActionsController controller =
                new TestCaseUserActionsController(MainHost.Current.CurrentProject,
                                                  MainHost.Current.CurrentProject.Settings.CurrentUser);
            _editTestCaseToolStripMenuItem.Enabled = controller.CanEditTestCase(Owner.Item);
            _cutToolStripMenuItem.Enabled = controller.CanCutTestCase(Owner.Item);
            _copyToolStripMenuItem.Enabled = controller.CanCopyTestCase(Owner.Item);
            _deleteToolStripMenuItem.Enabled = controller.CanDeleteTestCase(Owner.Item);
            // Move up and move down come from base-class properties, not from the controller, so
            // user rights do not affect them here.
            _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
            _showLinkedItemToolStripMenuItem.Enabled = controller.CanShowLinkedItems(Owner.Item);
            _exportTestCasesToExcelToolStripMenuItem.Enabled = controller.CanExportTestCasesToExcel(Owner.Item);
            _importExportToolStripMenuItem.Enabled = controller.CanImportExport(Owner.Item);
            // The two sync entries are shown or hidden rather than enabled or disabled. The
            // link-to-chapter, copy-link and refresh-all entries are not changed here.
            _syncWorkItemsWithTfsToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromTfs(Owner.Item));
            _syncIssuesWithBugTrackerToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromBugTracker(Owner.Item));
        }

        /// <summary>
        /// Copy and cut differ only in the flag given to PutOnClipboard: true for copy, false for
        /// cut.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The using block disposes the wait cursor even if the clipboard call throws.
            using (new WaitCursor(GetSomeControl(), WaitCursorOption.NoSystemWaitCursor))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, true);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(GetSomeControl(), WaitCursorOption.NoSystemWaitCursor))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, false);
            }
        }

        /// <summary>
        /// Deleting has three outcomes. A case with no test plan references, on itself or its
        /// children, is deleted at once. A referenced case can be deleted only if the project
        /// setting allows it and the user confirms. Otherwise the user is only told that it cannot
        /// be deleted.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            if (MainHost.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(Owner.Item))
            {
                if (MainHost.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                {
                    // No is the default button, so pressing Enter on the confirmation does not
                    // delete. The caption shows only the major version number.
                    if (
                        ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                            new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
                                {
                                    Owner = GetSomeControl(),
                                    Text = Properties.Resources.ConfirmDeleteVariant,
                                    Caption = string.Format(@"SybeNix Management {0}",
                                                            AppVersion.AppVersionInfo.Version.Major),
                                    Buttons = MessageBoxButtons.YesNo,
                                    Icon = MessageBoxIcon.Question,
                                    DefaultButton = MessageBoxDefaultButton.Button2
                                }.SetButtonText(DialogResult.Yes, Properties.Resources.SR_Delete)
                                .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                    {
                        // Only this path passes false to DeleteItem; the path for cases without
                        // references uses the parameterless call.
                        DeleteItem(false);
                        // Answering No falls through here and the method ends with nothing
                        // deleted.
                        return;
                    }
                }
                else
                {
                    // Shown when references exist and the setting forbids deleting them; nothing
                    // is deleted.
                    ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                        new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
                            {
                                Owner = GetSomeControl(),
                                Text =
                                    Properties.Resources.
                                    SR_TestUnitTreeContextMenuStrip_deleteToolStripMenuItemClick_Cannot,
                                Caption = string.Format(@"SybeNix Management {0}",
                                                        AppVersion.AppVersionInfo.Version.Major),
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Information
                            });
                    return;
                }
            }
            else
            {
                DeleteItem();
            }
        }

        private void editTestCaseToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.EditTestCase(Owner.ConnectedNode, Owner);
        }

        private void linkToReqChapterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.LinkTestCaseToReqChapter(Owner.Item);
        }

        private void showLinkedItemToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Fully qualified so it calls the EditHelper in TestPlansAndRuns, not the one the
            // unqualified name resolves to in the other handlers. It passes the menu itself rather
            // than the item.
            SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns.EditHelper.ShowLinkedItems(this);
        }

        private void copyLinkToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.CopyLinkToClipboard(Owner.Item);
        }

        private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The move runs first and the renumbering second, so the numbering sees the node in
            // its new position. The renumbering is always requested in asynchronous mode.
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering(ZetaAsync.AsynchronousMode.DefinetlyUseAsynchrony);
        }

        private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, SybeNix.Main.Helper.ExtendedControl.MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(ZetaAsync.AsynchronousMode.DefinetlyUseAsynchrony);
        }

        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Refreshes the whole main tree, not only this node.
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        /// <summary>
        /// Repeats the visibility rules from UpdateUI each time the submenu opens, so a change in
        /// project state or rights since the last UpdateUI shows up without a full update.
        /// </summary>
        private void importExportToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            TestCaseUserActionsController controller =
                new TestCaseUserActionsController(MainHost.Current.CurrentProject,
                                                  MainHost.Current.CurrentProject.Settings.CurrentUser);
            _syncWorkItemsWithTfsToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromTfs(Owner.Item));
            _syncIssuesWithBugTrackerToolStripMenuItem.SetVisible(controller.CanUpdateTestCasesFromBugTracker(Owner.Item));
        }

        private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.DoSyncWorkItemsWithTfs(this);
        }

        private void syncIssuesWithBugTrackerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.DoSyncWorkItemsWithBugTracker(this);
        }

        private void exportTestCasesToExcelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The wizard is modal and owned by the main form. The using block disposes it
            // whichever way it closes.
            using (ExportTestCasesWizardForm form = new ExportTestCasesWizardForm())
            {
                form.Initialize(Owner.Item);
                if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                {
                    // Only an OK result re-runs UpdateUI, so cancelling leaves the item states as
                    // they were.
                    UpdateUI();
                }
            }
        }

        #endregion //Methods
    }
}
