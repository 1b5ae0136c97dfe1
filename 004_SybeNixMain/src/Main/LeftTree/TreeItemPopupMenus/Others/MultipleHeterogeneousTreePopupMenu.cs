/*
 * Context menu for a selection of several tree items of mixed kinds, offering cut, copy, delete
 * and refresh all. Cut, copy and delete call the multi-select operations on Owner, and delete asks
 * for a Yes confirmation first. UpdateUI enables those three from Owner's MultiSelectCan flags and
 * never touches refresh all. UpdateUI reads the button fields that CreateMenuItems assigns through
 * its out parameters, so it depends on menu creation having happened first.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Others
{
    public class MultipleHeterogeneousTreePopupMenu : MultipleTreeItemHolderBasePopupMenu
    {
        #region attributes

        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _deleteToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;

        #endregion
        #region ctor

        /// <summary>
        /// The collection of selected holders passed here goes to the base; every handler except
        /// refresh all works through Owner.
        /// </summary>
        public MultipleHeterogeneousTreePopupMenu(BarManager manager, TreeItemHolderBaseCollection owner)
            : base(manager, owner) { }

        #endregion

        #region methods

        /// <summary>
        /// Buttons are added in the order cut, copy, delete, refresh all, and each out parameter
        /// keeps the created item so UpdateUI can enable or disable it later; BeginGroup places a
        /// separator before refresh all.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_Cut, null,
                new ItemClickEventHandler(cutToolStripMenuItem_Click), out _cutToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Copy, null, new ItemClickEventHandler(copyToolStripMenuItem_Click), out _copyToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_Delete, null, new ItemClickEventHandler(deleteToolStripMenuItem_Click), out _deleteToolStripMenuItem));
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll,
                    new ItemClickEventHandler(refreshAllToolStripMenuItem_Click), out _refreshAllToolStripMenuItem))
                .BeginGroup = true;
        }

        #endregion

        #region event handling

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.MultiSelectDoCut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.MultiSelectDoCopy();
        }

        /// <summary>
        /// The dialog defaults to Button2, the No button relabeled as cancel, so pressing Enter
        /// does not delete; only an explicit Yes reaches MultiSelectDoDelete. The caption shows the
        /// application's major version number.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = GetSomeControl(),
                    Text = SybeNix.Main.Properties.Resources.ConfirmDeleteMultipleItems,
                    Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Delete)
                .SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel)
            ) == DialogResult.Yes)
            {
                Owner.MultiSelectDoDelete();
            }
        }

        /// <summary>
        /// Refresh all acts on the main tree through the application host, not on the selected
        /// items.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        /// <summary>
        /// Refresh all is not updated here, so it stays enabled whatever the selection allows.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            _cutToolStripMenuItem.Enabled = Owner.MultiSelectCanCut;
            _copyToolStripMenuItem.Enabled = Owner.MultiSelectCanCopy;
            _deleteToolStripMenuItem.Enabled = Owner.MultiSelectCanDelete;
        }

        #endregion
    }
}
