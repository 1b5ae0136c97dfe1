/*
 * Context menu for the requirements root node, offering new folder, new document, a Word
 * import/export submenu, paste, reporting and refresh all, without edit, cut, copy, delete or
 * move. UpdateUI builds a ReqRootUserActionsController for the current project and user, and its
 * checks take no item argument. The new-folder entry can be hidden as well as disabled. Handlers
 * pass the menu itself to EditHelper, ImportExportHelper or ClipboardHelper.
 */
using System;
using DevExpress.XtraBars;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    public class ReqRootTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        #region attributes

        private BarButtonItem _newReqFolderToolStripMenuItem;
        private BarButtonItem _newReqDocumentToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;

        private BarSubItem _importExportToolStripMenuItem;
        private BarButtonItem _importWordDocumentToolStripMenuItem;
        private BarButtonItem _prepareWordDocumentToolStripMenuItem;

        /// <summary>
        /// Only the paste button is exposed publicly, and it is null until CreateMenuItems runs.
        /// </summary>
        public BarButtonItem pasteToolStripMenuItem
        {
            get { return _pasteToolStripMenuItem; }
        }

        #endregion
        #region ctor

        /// <summary>
        /// The base-typed owner is cast back to the root holder by the Owner property below.
        /// </summary>
        public ReqRootTreePopupMenu(BarManager manager, Main.LeftTree.TreeItemHoldersNew.TreeItemHolderBase owner) : base(manager, owner) { }

        #endregion
        #region properties

        /// <summary>
        /// Direct cast, so an owner of any other holder type throws InvalidCastException on first
        /// access.
        /// </summary>
        internal new ReqRootTreeItemHolder Owner
        {
            get { return (ReqRootTreeItemHolder) base.Owner; }
        }

        /// <summary>
        /// Passes the reporting submenu created in CreateMenuItems to the base class.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get { return _reportingToolStripMenuItem; }
        }

        /// <summary>
        /// A factory is passed, so the root report information is built only when
        /// CheckGetReportInfo calls the lambda.
        /// </summary>
        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(
                    () => { return new ReportingReqRootTreeItemPopupMenusInformation(this); });
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Groups, each begun by BeginGroup: new folder and new document; import/export; paste;
        /// reporting; refresh all.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_NewReqFolder, PopupMenuResources.Img_NewReqFolder,
                new ItemClickEventHandler(newReqFolderToolStripMenuItem_Click), out _newReqFolderToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_NewReqDocument, PopupMenuResources.Img_NewReqDocument,
                new ItemClickEventHandler(newReqDocumentToolStripMenuItem_Click),
                out _newReqDocumentToolStripMenuItem));

            // Its two buttons are added inside the submenu through the BarLinkContainerItem cast,
            // and prepare starts its own group there.
            AddItem(CreateSubItem(PopupMenuResources.SR_ImportExport, null, null, out _importExportToolStripMenuItem)).BeginGroup = true;
            ((BarLinkContainerItem)_importExportToolStripMenuItem).AddItem(CreateButton(PopupMenuResources.SR_ImportWordDoc, PopupMenuResources.Img_ImportWordDocument,
                   new ItemClickEventHandler(importWordDocumentToolStripMenuItem_Click), out _importWordDocumentToolStripMenuItem));
            ((BarLinkContainerItem)_importExportToolStripMenuItem).AddItem(CreateButton(PopupMenuResources.SR_PrepareWordDoc, null,
                new ItemClickEventHandler(prepareWordDocumentToolStripMenuItem_Click), out _prepareWordDocumentToolStripMenuItem)).BeginGroup = true;

            AddItem(CreateButton(PopupMenuResources.SR_Paste, null,
                new ItemClickEventHandler(pasteToolStripMenuItem_Click), out _pasteToolStripMenuItem)).BeginGroup = true;

            // Created empty and without a handler; it reaches the base only through
            // ExtendedReportingMenuItem.
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null,
                    out _reportingToolStripMenuItem))
                .BeginGroup = true;

            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll,
                    new ItemClickEventHandler(refreshAllToolStripMenuItem_Click), out _refreshAllToolStripMenuItem))
                .BeginGroup = true;
        }

        /// <summary>
        /// A new controller is built on each call, so the permissions follow whichever project and
        /// user are current.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            var x = new ReqRootUserActionsController(MainHost.Current.CurrentProject,
                MainHost.Current.CurrentProject.Settings.CurrentUser);
            // Paste needs the controller's permission and a requirement document or folder on the
            // clipboard; if either is missing, the button stays disabled.
            _pasteToolStripMenuItem.Enabled = x.CanPaste() &&
                                              (SybeNixClipboardBase.IsOnClipboard<ReqDocument>() ||
                                               SybeNixClipboardBase.IsOnClipboard<ReqFolder>());
            // Never hides new folder completely. The Enabled value set below still applies, but it
            // only matters when the item is visible.
            _newReqFolderToolStripMenuItem.Visibility = x.IsVisibleAddReqFolderToReqRoot()
                ? BarItemVisibility.Always
                : BarItemVisibility.Never;
            // These root checks take no item, unlike the per-folder checks in the folder menu.
            _newReqDocumentToolStripMenuItem.Enabled = x.CanAddNewReqDocument();
            _newReqFolderToolStripMenuItem.Enabled = x.CanAddNewReqFolder();
            _importExportToolStripMenuItem.Enabled = x.CanImportExport();
        }

        #endregion

        #region event handling

        /// <summary>
        /// Refreshes the whole main tree through the application host.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        /// <summary>
        /// Uses the same paste helper as the folder menu, with the root as target.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClipboardHelper.PasteReqDocumentOrReqFolderToFolderOrRoot(this);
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
        /// The new document and new folder handlers pass the menu itself to EditHelper.
        /// </summary>
        private void newReqDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewReqDocument(this);
        }

        private void newReqFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.AddNewReqFolder(this);
        }

        #endregion
    }
}
