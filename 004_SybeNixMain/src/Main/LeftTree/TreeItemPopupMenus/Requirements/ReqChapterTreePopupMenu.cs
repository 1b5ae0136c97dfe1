/*
 * Builds and drives the right-click menu for a requirement chapter node in the left tree.
 * CreateMenuItems creates every entry once and stores each in a field through its out argument.
 * UpdateUI then decides which entries are enabled, using a ReqChapterUserActionsController built
 * for the current project and user, plus the clipboard contents. Click handlers pass either this
 * menu or the chapter held by Owner on to edit, import/export, clipboard and tree helpers. The
 * delete, paste and move handlers then start a non-blocking renumbering of the owner's node after
 * their change.
 */
using DevExpress.XtraBars;

using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Main.Clipboard;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;


using ZetaAsync;
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    /// <summary>
    /// Only the Owner cast ties this menu to chapter holders; the constructor accepts any
    /// TreeItemHolderBase.
    /// </summary>
    public class ReqChapterTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        /// <summary>
        /// Each item field stays null until CreateMenuItems assigns it through an out argument. The
        /// public getters return null before that, and UpdateUI would throw a
        /// NullReferenceException.
        /// </summary>
        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _editReqChapterToolStripMenuItem;
        private BarButtonItem _newReqChapterToolStripMenuItem;
        private BarButtonItem _createTestCasesToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _moveDownToolStripMenuItem;
        private BarButtonItem _moveUpToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;
        private BarSubItem _importExportToolStripMenuItem;
        private BarButtonItem _importWordDocumentToolStripMenuItem;
        private BarButtonItem _exportWordDocumentToolStripMenuItem;
        private BarButtonItem _prepareWordDocumentToolStripMenuItem;
        /// <summary>
        /// Groups show-linked-items, link-to-test-case and copy-link under one submenu, which has
        /// no image or click handler of its own.
        /// </summary>
        private BarSubItem _moreToolStripMenuItem;
        private BarButtonItem _showLinkedItemToolStripMenuItem;
        private BarButtonItem _linkToTestCaseToolStripMenuItem;
        private BarButtonItem _copyLinkToolStripMenuItem;

        /// <summary>
        /// Only edit, delete, cut, copy, paste and the two move buttons are exposed outside the
        /// class; the other items are reachable only through their private fields.
        /// </summary>
        public BarButtonItem editReqChapterToolStripMenuItem
        {
            get
            {
                return _editReqChapterToolStripMenuItem;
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
        /// Hides the base Owner with a typed view. The cast throws InvalidCastException if the menu
        /// was built with a holder that is not a ReqChapterTreeItemHolder, and every handler that
        /// reads Owner.Item depends on it.
        /// </summary>
        internal new ReqChapterTreeItemHolder Owner
        {
            get
            {
                return (ReqChapterTreeItemHolder)base.Owner;
            }
        }

        /// <summary>
        /// Hands the base the Reporting submenu, which CreateMenuItems creates empty and without a
        /// handler; it is null until CreateMenuItems has run.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get
            {
                return this._reportingToolStripMenuItem;
            }
        }

        /// <summary>
        /// Passes a factory lambda rather than an instance, so CheckGetReportInfo decides whether a
        /// new chapter report-info object is constructed.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(() => new ReportingReqChapterTreeItemPopupMenusInformation(this));
            }
        }

        public ReqChapterTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager, owner)
        {
        }

        /// <summary>
        /// The AddItem calls run in display order. Setting BeginGroup on a returned link puts a
        /// separator above that entry. The groups are edit and new chapter, then create test cases,
        /// import/export, the four clipboard commands, move up/down, reporting, and finally refresh
        /// together with More.
        /// </summary>
        protected override void CreateMenuItems()
        {
            // edit
            this.AddItem(this.CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editReqChapterToolStripMenuItem_Click, out _editReqChapterToolStripMenuItem));

            // new
            this.AddItem(this.CreateButton(PopupMenuResources.SR_NewReqChapter, PopupMenuResources.Img_NewReqChapter, newReqChapterToolStripMenuItem_Click, out _newReqChapterToolStripMenuItem));
            this.AddItem(this.CreateButton(PopupMenuResources.SR_CreateTestCases, PopupMenuResources.Img_NewTestCase, createTestCasesToolStripMenuItem_Click, out _createTestCasesToolStripMenuItem)).BeginGroup = true;


            // import export
            this.AddItem(this.CreateSubItem(PopupMenuResources.SR_ImportExport, null, null, out _importExportToolStripMenuItem)).BeginGroup = true;
            this._importExportToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_ImportWordDoc, PopupMenuResources.Img_ImportWordDocument, importWordDocumentToolStripMenuItem_Click, out _importWordDocumentToolStripMenuItem));
            this._importExportToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_ExportWordDoc, PopupMenuResources.Img_ExportWordDocument, exportWordDocumentToolStripMenuItem_Click, out _exportWordDocumentToolStripMenuItem));
            // BeginGroup here separates Prepare from the import and export entries inside the
            // submenu.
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


            // more menu
            this.AddItem(this.CreateSubItem(PopupMenuResources.SR_More, null, null, out _moreToolStripMenuItem));
            this._moreToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_ShowLinkedItems, null, showLinkedItemToolStripMenuItem_Click, out _showLinkedItemToolStripMenuItem));
            this._moreToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_LinkToTestCase, null, linkToTestCaseToolStripMenuItem_Click, out _linkToTestCaseToolStripMenuItem));
            this._moreToolStripMenuItem.AddItem(this.CreateButton(PopupMenuResources.SR_CopyLink, PopupMenuResources.Img_CopyLink, copyLinkToolStripMenuItem_Click, out _copyLinkToolStripMenuItem));
        }

        /// <summary>
        /// Each call builds a new controller from MainHost.Current, so the checks use whichever
        /// project and user are current at that moment. base.UpdateUI runs first, so any value set
        /// below replaces what the base set for the same item.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            var ctrl = new ReqChapterUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
            // Both conditions must hold. For example, when CanPaste() is true but the clipboard
            // holds something other than a ReqChapter, Paste stays disabled.
            _pasteToolStripMenuItem.Enabled = ctrl.CanPaste() && SybeNixClipboardBase.IsOnClipboard<ReqChapter>();
            _createTestCasesToolStripMenuItem.Enabled = ctrl.CanCreateTestCases(Owner.Item);
            _newReqChapterToolStripMenuItem.Enabled = ctrl.CanAddNewReqChapter(Owner.Item);
            _importExportToolStripMenuItem.Enabled = ctrl.CanImportExport(Owner.Item);
            _deleteToolStripMenuItem.Enabled = ctrl.CanDeleteReqChapter(Owner.Item);
            _copyToolStripMenuItem.Enabled = ctrl.CanCopyReqChapter(Owner.Item);
            _cutToolStripMenuItem.Enabled = ctrl.CanCutReqChapter(Owner.Item);
            _editReqChapterToolStripMenuItem.Enabled = ctrl.CanEditReqChapter(Owner.Item); ;
            // Move up/down come from the base's IsMoveUpEnabled/IsMoveDownEnabled rather than from
            // the controller.
            _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
            // This override does not set Refresh all, Reporting, the More submenu or Copy link.
            _showLinkedItemToolStripMenuItem.Enabled = ctrl.CanShowLinkedItems(Owner.Item);
            _linkToTestCaseToolStripMenuItem.Enabled = ctrl.CanLinkToTestCase(Owner.Item);
        }

        private void editReqChapterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            EditHelper.EditReqChapter(this);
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
        /// <summary>
        /// Cut and copy differ only in the flag sent with the chapter: false here, true in the copy
        /// handler.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, false);
        }

        private void copyToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard(Owner.Item, true);
        }

        /// <summary>
        /// Renumbering comes after the deletion so that it works on the tree with the chapter
        /// already removed; NonBlocking lets the handler return without waiting for it.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            DeleteItem();
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.NonBlocking);
        }

        /// <summary>
        /// The helper receives the menu, not the item, so it can reach the owning node that is the
        /// paste target; the renumbering afterwards then covers the newly inserted chapters.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ClipboardHelper.PasteReqChapterToDocumentOrChapter(this);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.NonBlocking);
        }

        /// <summary>
        /// Renumbering must follow the move, because the move changes the order of siblings; run
        /// before it, it would number the old order.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.NonBlocking);
        }

        private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.NonBlocking);
        }

        /// <summary>
        /// Fully qualified because the enclosing Requirements namespace is searched before the
        /// file's using directives, so an unqualified EditHelper would bind to the Requirements
        /// one.
        /// </summary>
        private void showLinkedItemToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns.EditHelper.ShowLinkedItems(this);
        }

        private void linkToTestCaseToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // This call passes the chapter item rather than the menu, unlike the other EditHelper
            // calls in this class.
            SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements.EditHelper.LinkToTestCase(Owner.Item);
        }
        private void copyLinkToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Qualified for the same namespace-lookup reason as ShowLinkedItems; it receives the
            // chapter item itself.
            SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases.EditHelper.CopyLinkToClipboard(Owner.Item);
        }
        /// <summary>
        /// Refreshes the whole main tree through the host, not just this node.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }
    }
}
