/*
 * Context menu for a requirements folder node in the left tree, with edit, new folder and
 * document, a Word import/export submenu, clipboard commands, move up and down, reporting and
 * refresh all. UpdateUI builds a ReqFolderUserActionsController for the current project and user
 * and asks it, item by item, whether each action is allowed for this folder. Paste also needs a
 * requirement document or folder on the clipboard. Most handlers pass the menu itself to
 * EditHelper, ImportExportHelper or ClipboardHelper. Cut and copy put the folder on the clipboard
 * directly, and the move handlers reorder the node and then renumber.
 */
using System;
using DevExpress.XtraBars;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    public class ReqFolderTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        #region attributes

        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _editReqFolderToolStripMenuItem;
        private BarButtonItem _moveDownToolStripMenuItem;
        private BarButtonItem _moveUpToolStripMenuItem;
        private BarButtonItem _newReqFolderToolStripMenuItem;
        private BarButtonItem _newReqDocumentToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;

        private BarSubItem _importExportToolStripMenuItem;
        private BarButtonItem _importWordDocumentToolStripMenuItem;
        private BarButtonItem _prepareWordDocumentToolStripMenuItem;

        /// <summary>
        /// These public getters return the created buttons; each stays null until CreateMenuItems
        /// has assigned it.
        /// </summary>
        public BarButtonItem editReqFolderToolStripMenuItem
        {
            get { return _editReqFolderToolStripMenuItem; }
        }

        public BarButtonItem deleteToolStripMenuItem
        {
            get { return _deleteToolStripMenuItem; }
        }

        public BarButtonItem copyToolStripMenuItem
        {
            get { return _copyToolStripMenuItem; }
        }

        public BarButtonItem cutToolStripMenuItem
        {
            get { return _cutToolStripMenuItem; }
        }

        public BarButtonItem pasteToolStripMenuItem
        {
            get { return _pasteToolStripMenuItem; }
        }

        public BarButtonItem moveUpToolStripMenuItem
        {
            get { return _moveUpToolStripMenuItem; }
        }

        public BarButtonItem moveDownToolStripMenuItem
        {
            get { return _moveDownToolStripMenuItem; }
        }

        #endregion
        #region ctor

        /// <summary>
        /// The owner arrives typed as the base holder; the Owner property below casts it back to
        /// the folder holder.
        /// </summary>
        public ReqFolderTreePopupMenu(BarManager manager, Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner) { }

        #endregion
        #region properties

        /// <summary>
        /// Hides the base Owner with a direct cast, so an owner of any other holder type throws
        /// InvalidCastException on first access.
        /// </summary>
        internal new ReqFolderTreeItemHolder Owner
        {
            get { return (ReqFolderTreeItemHolder) base.Owner; }
        }

        /// <summary>
        /// Hands the reporting submenu made in CreateMenuItems to the base class through this
        /// override.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get { return _reportingToolStripMenuItem; }
        }

        /// <summary>
        /// CheckGetReportInfo receives a factory, not an instance, so the folder report information
        /// is built only when that method calls the lambda.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(
                    () => { return new ReportingReqFolderTreeItemPopupMenusInformation(this); });
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Groups, each one begun by BeginGroup: edit, new folder and new document; the
        /// import/export submenu; cut, copy, paste and delete; move up and move down; reporting;
        /// refresh all.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit,
                new ItemClickEventHandler(editReqFolderToolStripMenuItem_Click), out _editReqFolderToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_NewReqFolder, PopupMenuResources.Img_NewReqFolder,
                new ItemClickEventHandler(newReqFolderToolStripMenuItem_Click), out _newReqFolderToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_NewReqDocument, PopupMenuResources.Img_NewReqDocument,
                new ItemClickEventHandler(newReqDocumentToolStripMenuItem_Click),
                out _newReqDocumentToolStripMenuItem));

            // The submenu has no click handler of its own. Its two buttons are added to it through
            // the BarLinkContainerItem cast, not to the main menu, and prepare starts a separate
            // group inside the submenu.
            AddItem(CreateSubItem(PopupMenuResources.SR_ImportExport, null, null, out _importExportToolStripMenuItem)).BeginGroup = true;
            ((BarLinkContainerItem)_importExportToolStripMenuItem).AddItem(CreateButton(PopupMenuResources.SR_ImportWordDoc, PopupMenuResources.Img_ImportWordDocument,
                   new ItemClickEventHandler(importWordDocumentToolStripMenuItem_Click), out _importWordDocumentToolStripMenuItem));
            ((BarLinkContainerItem)_importExportToolStripMenuItem).AddItem(CreateButton(PopupMenuResources.SR_PrepareWordDoc, null,
                new ItemClickEventHandler(prepareWordDocumentToolStripMenuItem_Click), out _prepareWordDocumentToolStripMenuItem)).BeginGroup = true;

            AddItem(CreateButton(PopupMenuResources.SR_Cut, null,
                new ItemClickEventHandler(cutToolStripMenuItem_Click), out _cutToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_Copy, null, new ItemClickEventHandler(copyToolStripMenuItem_Click), out _copyToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Paste, null, new ItemClickEventHandler(pasteToolStripMenuItem_Click), out _pasteToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Delete, null, new ItemClickEventHandler(deleteToolStripMenuItem_Click), out _deleteToolStripMenuItem));

            AddItem(CreateButton(PopupMenuResources.SR_MoveUp, PopupMenuResources.Img_MoveUp,
                    new ItemClickEventHandler(moveUpToolStripMenuItem_Click), out _moveUpToolStripMenuItem))
                .BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_MoveDown, PopupMenuResources.Img_MoveDown,
                    new ItemClickEventHandler(moveDownToolStripMenuItem_Click), out _moveDownToolStripMenuItem));
            // Created empty and without a handler; it reaches the base only through
            // ExtendedReportingMenuItem.
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll,
                    new ItemClickEventHandler(refreshAllToolStripMenuItem_Click), out _refreshAllToolStripMenuItem))
                .BeginGroup = true;
        }

        /// <summary>
        /// A new controller is built on every call from the current project and its current user,
        /// so the permissions follow whichever project and user are active at update time.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            var x = new ReqFolderUserActionsController(MainHost.Current.CurrentProject,
                MainHost.Current.CurrentProject.Settings.CurrentUser);
            // Both conditions must hold. For example, if the controller allows paste but the
            // clipboard holds neither a ReqDocument nor a ReqFolder, paste stays disabled.
            _pasteToolStripMenuItem.Enabled = x.CanPaste() &&
                                              (SybeNixClipboardBase.IsOnClipboard<ReqDocument>() ||
                                               SybeNixClipboardBase.IsOnClipboard<ReqFolder>());
            // These checks all take the folder item, so the same menu can show different states
            // for different folders.
            _newReqDocumentToolStripMenuItem.Enabled = x.CanAddNewReqDocument(Owner.Item);
            _newReqFolderToolStripMenuItem.Enabled = x.CanAddNewReqFolder(Owner.Item);
            _importExportToolStripMenuItem.Enabled = x.CanImportExport(Owner.Item);
            _deleteToolStripMenuItem.Enabled = x.CanDeleteReqFolder(Owner.Item);
            _copyToolStripMenuItem.Enabled = x.CanCopyReqFolder(Owner.Item);
            _cutToolStripMenuItem.Enabled = x.CanCutReqFolder(Owner.Item);
            _editReqFolderToolStripMenuItem.Enabled = x.CanEditReqFolder(Owner.Item);

            // Move state comes from the inherited IsMoveUpEnabled and IsMoveDownEnabled, not from
            // the controller.
            _moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            _moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
        }

        #endregion

        #region event handling

        /// <summary>
        /// The edit and new handlers pass the menu itself to EditHelper.
        /// </summary>
        private void editReqFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.EditReqFolder(this);
        }

        private void newReqFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewReqFolder(this);
        }

        private void newReqDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewReqDocument(this);
        }

        /// <summary>
        /// Both Word actions go to ImportExportHelper with this menu.
        /// </summary>
        private void importWordDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExportHelper.ImportWordDocument(this);
        }

        private void prepareWordDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExportHelper.PrepareWordDocument(this);
        }

        /// <summary>
        /// Cut and copy both put the folder item on the clipboard and differ only in the boolean:
        /// false for cut, true for copy.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard<ReqFolder>(Owner.Item, false);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SybeNixClipboardBase.PutOnClipboard<ReqFolder>(Owner.Item, true);
        }

        /// <summary>
        /// Deletion goes through the inherited DeleteItem.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        /// One helper serves both a document and a folder on the clipboard, matching the two types
        /// UpdateUI checks for paste.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClipboardHelper.PasteReqDocumentOrReqFolderToFolderOrRoot(this);
        }

        /// <summary>
        /// The node is moved first and numbering is refreshed afterwards, so the numbers follow the
        /// new order; renumbering is requested in asynchronous mode.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.Asynchronous);
        }

        /// <summary>
        /// Same sequence as move up, in the opposite direction.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering(AsynchronousMode.Asynchronous);
        }

        /// <summary>
        /// Refreshes the whole main tree, not only this folder's subtree.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        #endregion
    }
}
