/*
 * A popup menu that acts on a collection of selected tree item holders, held in Owner. Before each
 * popup it refreshes the owner's UI. Deleting locks every selected item, asks for confirmation
 * unless told not to, then removes and deletes the items under a wait cursor and refreshes again.
 * A flag stops UI refreshes from nesting.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using System.ComponentModel;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
	public abstract class MultipleTreeItemHolderBasePopupMenu : CodeBuildPopupMenu
	{
		private bool _insideUpdateUI;

		/// <summary>
		/// This constructor leaves Owner null, which is why UpdateUI uses a null-conditional call.
		/// </summary>
		protected MultipleTreeItemHolderBasePopupMenu(BarManager manager)
			: base(manager)
		{
		}

		protected MultipleTreeItemHolderBasePopupMenu(BarManager manager, TreeItemHolderBaseCollection owner)
			: base(manager)
		{
			Owner = owner;
		}

		public TreeItemHolderBaseCollection Owner { get; }

		public Control GetSomeControl()
		{
			return MainHost.Current.MainForm;
		}

		public virtual void DeleteItems()
		{
			DeleteItems(true);
		}

		public virtual void DeleteItems(bool confirm)
		{
			DBObjectBaseCollection objects = new DBObjectBaseCollection();
			// The business objects to delete are taken from each holder's Item, in the owner's
			// order.
			objects.AddRange(Owner.Select(o => o.Item));
			// With nothing selected the method returns without a lock or a dialog.
			if (objects.Count > 0)
			{
                // The lock manager of the first object's project locks all objects at once. The
                // lock is held through the dialog and the deletion, and is released when the using
                // block ends, even if the user cancels.
                using (objects[0].Project.LockManager.Lock(Array.ConvertAll(objects.ToArray(), x => (ILockable)x)))
                {
                    // When confirm is false the dialog is skipped. The default button is the
                    // second one, No, so pressing Enter cancels the deletion.
                    if (!confirm || MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = Form.ActiveForm,
                        Text = Resources.SR_TreeItemHolderBaseContextMenuStrip_DeleteItem_DeleteTheSelectedItems,
                        Caption =
                            $"SybeNix Management {AppVersionInfo.Version.Major}",
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                     .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
                    {
                        using (new WaitCursor(Form.ActiveForm))
                        {
                            Owner.RemoveAndDelete();
                        }

                        // The refresh runs after the wait cursor is gone, and only when the items
                        // were deleted.
                        UpdateUI();
                    }
                }
            }
		}

		protected override void OnBeforePopup(CancelEventArgs e)
		{
			base.OnBeforePopup(e);
			UpdateUI();
		}

		internal virtual void UpdateUI()
		{
			if (!_insideUpdateUI)
			{
				// If Owner.UpdateUI leads back into this method, the nested call returns at once.
				// The finally block clears the flag even when the update throws.
				_insideUpdateUI = true;
				try
				{
					Owner?.UpdateUI();
				}
				finally
				{
					_insideUpdateUI = false;
				}
			}
		}
	}
}
