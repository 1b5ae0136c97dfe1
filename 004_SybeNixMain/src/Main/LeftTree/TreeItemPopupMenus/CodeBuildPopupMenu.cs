/*
 * Builds a DevExpress popup menu's items lazily, once, through a subclass hook, and gives
 * subclasses helpers that create buttons and submenus bound to this menu's BarManager. Callers
 * invoke CheckCreateMenuItems before the items are needed.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
	public abstract class CodeBuildPopupMenu : PopupMenu
	{
		private bool _createdMenuItems;

		protected CodeBuildPopupMenu(BarManager manager)
			: base(manager)
		{
		}

		public void CheckCreateMenuItems()
		{
			if (!_createdMenuItems)
			{
				// The flag is set before CreateMenuItems runs, so a repeat call made while items
				// are being built does not build them a second time.
				_createdMenuItems = true;
				CreateMenuItems();
			}
		}

		protected abstract void CreateMenuItems();

		protected BarItem CreateButton(string title, Image image, ItemClickEventHandler eventHandler, out BarButtonItem result, BarShortcut shortcut = null)
		{
			BarButtonItem barButtonItem = new BarButtonItem(Manager, title);
			barButtonItem.Glyph = image;
			if (eventHandler != null)
				barButtonItem.ItemClick += eventHandler;
			if (shortcut != null)
			{
				barButtonItem.ItemShortcut = shortcut;
				barButtonItem.ShortcutKeyDisplayString = " ";
			}
			// The same object is handed back twice, so callers can keep the typed item while also
			// using the BarItem return value.
			result = barButtonItem;
			return result;
		}

		protected BarItem CreateSubItem(string title, Image image, EventHandler popup, out BarSubItem result)
		{
			BarSubItem barSubItem = new BarSubItem(Manager, title);
		    barSubItem.Glyph = image;
			barSubItem.Popup += popup;
			result = barSubItem;
			return result;
		}
	}
}
