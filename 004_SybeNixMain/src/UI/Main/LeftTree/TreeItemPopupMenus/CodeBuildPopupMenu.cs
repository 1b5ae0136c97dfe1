/*
 * Provides a base for DevExpress popup menus whose items are built on demand. Derived classes
 * implement CreateMenuItems, and callers invoke CheckCreateMenuItems before showing the menu, so
 * the items are built at most once per instance. The helpers create buttons and sub-items bound to
 * this menu's BarManager with their handlers already attached.
 */
using System;
using System.Drawing;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus
{
    public abstract class CodeBuildPopupMenu : DevExpress.XtraBars.PopupMenu
    {
        private bool _createdMenuItems;

        #region Constructors

        protected CodeBuildPopupMenu(DevExpress.XtraBars.BarManager manager)
            : base(manager)
        {
        }

        #endregion

        #region Code
        protected abstract void CreateMenuItems();

        /// <summary>
        /// The flag is set before CreateMenuItems runs, so a re-entrant call cannot build the items
        /// twice. If CreateMenuItems throws, it is not retried.
        /// </summary>
        public void CheckCreateMenuItems()
        {
            if (!_createdMenuItems)
            {
                _createdMenuItems = true;
                this.CreateMenuItems();
            }
        }

        /// <summary>
        /// Returns the same item twice: once as a BarItem for adding links, and once through out as
        /// the typed button so the caller can keep a reference.
        /// </summary>
        protected DevExpress.XtraBars.BarItem CreateButton(string title, Image image, DevExpress.XtraBars.ItemClickEventHandler eventHandler, out DevExpress.XtraBars.BarButtonItem result)
        {
            var item = new DevExpress.XtraBars.BarButtonItem(this.Manager, title);
            item.Glyph = image;
            item.ItemClick += eventHandler;

            result = item;
            return item;
        }

        protected DevExpress.XtraBars.BarItem CreateSubItem(string title, Image image, EventHandler popup, out DevExpress.XtraBars.BarSubItem result)
        {
            var item = new DevExpress.XtraBars.BarSubItem(this.Manager, title);
            item.Glyph = image;
            item.Popup += popup;

            result = item;
            return item;
        }

        #endregion

    }
}
