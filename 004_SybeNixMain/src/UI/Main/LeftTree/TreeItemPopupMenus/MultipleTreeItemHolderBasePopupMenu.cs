/*
 * Serves as a base for popup menus that act on several selected tree items, kept in Owner as a
 * TreeItemHolderBaseCollection. Before every popup it refreshes the owner collection's UI through
 * a re-entry guard. Deleting locks all the items, optionally asks for confirmation, then removes
 * and deletes them through the collection and refreshes the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using System.ComponentModel;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus
{
    public abstract class MultipleTreeItemHolderBasePopupMenu : CodeBuildPopupMenu
    {
        /// <summary>
        /// This constructor leaves Owner null. UpdateUI tolerates that, but DeleteItems needs Owner
        /// to be set.
        /// </summary>
        protected MultipleTreeItemHolderBasePopupMenu(DevExpress.XtraBars.BarManager manager)
            : base(manager)
        {
        }

        protected MultipleTreeItemHolderBasePopupMenu(DevExpress.XtraBars.BarManager manager, TreeItemHolderBaseCollection owner)
            : base(manager)
        {
            this.Owner = owner;
        }

        public TreeItemHolderBaseCollection Owner { get; private set; }

        public Control GetSomeControl()
        {
            return Host.Current.MainForm;
        }

        private bool _insideUpdateUI;

        #region File Manipulation
        #region Delete
        public virtual void DeleteItems()
        {
            this.DeleteItems(true);
        }

        /// <summary>
        /// An empty selection does nothing. The lock comes from the first item's project and covers
        /// every item for both the question and the deletion. It is released when the using block
        /// ends, including when the user answers No. Passing false skips the dialog, and No is the
        /// default button.
        /// </summary>
        public virtual void DeleteItems(bool confirm)
        {
            DBObjectBaseCollection objects = new DBObjectBaseCollection();
            objects.AddRange(Owner.Select(o => o.Item));

            if (objects.Count > 0)
            {
                using (objects[0].Project.LockManager.Lock(Array.ConvertAll<DBObjectBase, ILockable>(objects.ToArray(), x => x)))
                {
                    if (!confirm || MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = Form.ActiveForm,
                        Text = Resources.SR_TreeItemHolderBaseContextMenuStrip_DeleteItem_DeleteTheSelectedItems,
                        Caption = "Quality Workbench",
                        Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                    .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel))
                    == DialogResult.Yes)
                    {
                        using (new WaitCursor(Form.ActiveForm))
                        {
                            Owner.RemoveAndDelete();
                        }
                        this.UpdateUI();
                    }
                }
            }
        }
        #endregion
        #endregion

        protected override void OnBeforePopup(CancelEventArgs e)
        {
            base.OnBeforePopup(e);

            this.UpdateUI();
        }

        /// <summary>
        /// The _insideUpdateUI flag makes a nested call return at once if the owner's UpdateUI
        /// leads back here. The finally block resets the flag even when the owner throws.
        /// </summary>
        internal virtual void UpdateUI()
        {
            if (!_insideUpdateUI)
            {
                _insideUpdateUI = true;

                try
                {
                    this.Owner?.UpdateUI();
                }
                finally
                {
                    _insideUpdateUI = false;
                }
            }
        }
    }
}
