/*
 * Builds and drives the right-click menu for a requirement document node. Its layout matches the
 * chapter menu except that it has no More submenu. CreateMenuItems creates each entry once and
 * keeps it in a field via out. UpdateUI enables entries according to a
 * ReqDocumentUserActionsController for the current project and user and to the clipboard. Handlers
 * pass work to edit, import/export, clipboard and tree helpers. Only the move handlers follow
 * their change with a non-blocking renumbering of the node; delete and paste return right after
 * the helper call.
 */
using DevExpress.XtraBars;

using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Main.Clipboard;

using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    /// <summary>
    /// Only the Owner cast ties this menu to document holders; the constructor accepts any
    /// TreeItemHolderBase.
    /// </summary>
    public class ReqDocumentTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        /// <summary>
        /// Each item field is null until CreateMenuItems assigns it through an out argument. The
        /// public getters and UpdateUI depend on CreateMenuItems having run first.
        /// </summary>
        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _editReqDocumentToolStripMenuItem;
        private BarButtonItem _moveDownToolStripMenuItem;
        private BarButtonItem _moveUpToolStripMenuItem;
        private BarButtonItem _newReqChapterToolStripMenuItem;
        private BarButtonItem _createTestCasesToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;
        private BarSubItem _importExportToolStripMenuItem;
        private BarButtonItem _importWordDocumentToolStripMenuItem;
        private BarButtonItem _exportWordDocumentToolStripMenuItem;
        private BarButtonItem _prepareWordDocumentToolStripMenuItem;

        /// <summary>
        /// Only edit, delete, cut, copy, paste and the two move buttons are exposed; new chapter,
        /// create test cases, import/export, reporting and refresh stay private.
        /// </summary>
        public BarButtonItem editReqDocumentToolStripMenuItem
        {
            get
            {
                return _editReqDocumentToolStripMenuItem;
            }
        }

        public BarButtonItem deleteToolStripMenuItem
        {
            get
            {
                return _deleteToolStripMenuItem;
            }
        }

        public BarButtonItem copyToolStripMenuItem
        {
            get
            {
                return _copyToolStripMenuItem;
            }
        }

        public BarButtonItem cutToolStripMenuItem
        {
            get
            {
                return _cutToolStripMenuItem;
            }
        }

        public BarButtonItem pasteToolStripMenuItem
        {
            get
            {
                return _pasteToolStripMenuItem;
            }
        }

        public BarButtonItem moveUpToolStripMenuItem
        {
            get
            {
                return _moveUpToolStripMenuItem;
            }
        }

        public BarButtonItem moveDownToolStripMenuItem
        {
            get
            {
                return _moveDownToolStripMenuItem;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the owner is not a ReqDocumentTreeItemHolder.
        /// Every handler and check that reads Owner.Item goes through it.
        /// </summary>
        internal new ReqDocumentTreeItemHolder Owner
        {
            get
            {
                return (ReqDocumentTreeItemHolder)base.Owner;
            }
        }

        /// <summary>
        /// Returns the Reporting submenu, which is created empty here; it is null before
        /// CreateMenuItems.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get
            {
                return this._reportingToolStripMenuItem;
            }
        }

        /// <summary>
        /// Hands CheckGetReportInfo a factory for the document-specific report info instead of a
        /// ready object.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(() => new ReportingReqDocumentTreeItemPopupMenusInformation(this));
            }
        }

        public ReqDocumentTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager, owner)
        {
        }

        /// <summary>
        /// The insertion order is the display order. BeginGroup separators divide the menu into
        /// edit and new chapter, create test cases, import/export, clipboard commands, move,
        /// reporting, and refresh.
        /// </summary>
        protected override void CreateMenuItems()
        {
            // edit
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editReqDocumentToolStripMenuItem_Click, out _editReqDocumentToolStripMenuItem));

            // new
            this.AddItem(this.CreateButton(PopupMenuResources.SR_NewReqChapter, PopupMenuResources.Img_NewReqChapter, newReqChapterToolStripMenuItem_Click, out _newReqChapterToolStripMenuItem));
            this.AddItem(this.CreateButton(PopupMenuResources.SR_CreateTestCases, PopupMenuResources.Img_NewTestCase, createTestCasesToolStripMenuItem_Click, out _createTestCasesToolStripMenuItem)).BeginGroup = true;


            // import export
            this.AddItem(this.CreateSubItem(PopupMenuResources.SR_ImportExport, null, null, out _importExportToolStripMenuItem)).BeginGroup = true;
            this._importExportToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_ImportWordDoc, PopupMenuResources.Img_ImportWordDocument, importWordDocumentToolStripMenuItem_Click, out _importWordDocumentToolStripMenuItem));
            this._importExportToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_ExportWordDoc, PopupMenuResources.Img_ExportWordDocument, exportWordDocumentToolStripMenuItem_Click, out _exportWordDocumentToolStripMenuItem));
            // The separator splits Prepare from import and export within the submenu.
            this._importExportToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_PrepareWordDoc, null, prepareWordDocumentToolStripMenuItem_Click, out _prepareWordDocumentToolStripMenuItem)).BeginGroup = true;


            // cut, copy, paste, delete
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Cut, null, cutToolStripMenuItem_Click, out _cutToolStripMenuItem)).BeginGroup = true;
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Copy, null, copyToolStripMenuItem_Click, out _copyToolStripMenuItem));
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem));
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Delete, null, deleteToolStripMenuItem_Click, out _deleteToolStripMenuItem));


            // move up, move down
            this.AddItem(this.CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp, moveUpToolStripMenuItem_Click, out _moveUpToolStripMenuItem)).BeginGroup = true;
            this.AddItem(this.CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown, moveDownToolStripMenuItem_Click, out _moveDownToolStripMenuItem));


            // reporting
            this.AddItem(this.CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;


            // refreshAllToolStripMenuItem
            this.AddItem(this.CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem)).BeginGroup = true;

        }

        /// <summary>
        /// A new controller is built on every call from MainHost.Current, so permissions reflect
        /// the current project and user. base.UpdateUI runs first, and the assignments below then
        /// apply on top of it.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            var ctrl = new ReqDocumentUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            // Pasting onto a document also requires a ReqChapter on the clipboard, on top of the
            // controller's CanPaste().
            _pasteToolStripMenuItem.Enabled = ctrl.CanPaste() && SybeNixClipboardBase.IsOnClipboard<ReqChapter>();
            _newReqChapterToolStripMenuItem.Enabled = ctrl.CanAddNewReqChapter(Owner.Item);
            _importExportToolStripMenuItem.Enabled = ctrl.CanImportExport(Owner.Item);
            _deleteToolStripMenuItem.Enabled = ctrl.CanDeleteReqDocument(Owner.Item);
            _copyToolStripMenuItem.Enabled = ctrl.CanCopyReqDocument(Owner.Item);
            _cutToolStripMenuItem.Enabled = ctrl.CanCutReqDocument(Owner.Item);
            _editReqDocumentToolStripMenuItem.Enabled = ctrl.CanEditReqDocument(Owner.Item); ;
            // Move availability comes from the base's IsMoveUpEnabled/IsMoveDownEnabled, not from
            // the controller.
            _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
            // Refresh all, Reporting and the import/export children are not set by this override.
            _createTestCasesToolStripMenuItem.Enabled = ctrl.CanCreateTestCases(Owner.Item);
        }

        private void editReqDocumentToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.EditReqDocument(this);
        }

        private void newReqChapterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.AddNewReqChapter(this);
        }

        private void createTestCasesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.CreateTestCases(this);
        }

        private void importWordDocumentToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ImportExportHelper.ImportWordDocument(this);
        }

        private void prepareWordDocumentToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ImportExportHelper.PrepareWordDocument(this);
        }

        private void exportWordDocumentToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ImportExportHelper.ExportWordDocument(this);
        }
        private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Cut passes false and copy passes true; otherwise the two handlers are identical.
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, false);
        }

        private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, true);
        }

        /// <summary>
        /// Deletion goes through the base's DeleteItem, and no renumbering call follows here.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            this.DeleteItem();
        }

        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Uses the same paste helper as the chapter menu, passing this menu so the helper can
            // reach the target document node.
            ClipboardHelper.PasteReqChapterToDocumentOrChapter(this);
        }

        private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Renumbering runs after the move so it sees the new sibling order. AsynchronousMode
            // is qualified with ZetaAsync because this file has no using for that namespace.
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(ZetaAsync.AsynchronousMode.NonBlocking);
        }

        private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering(ZetaAsync.AsynchronousMode.NonBlocking);
        }
        /// <summary>
        /// Refreshes the entire main tree through the host rather than only this document's node.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }
    }
}
