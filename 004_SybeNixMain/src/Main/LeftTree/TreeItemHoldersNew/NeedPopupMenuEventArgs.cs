/*
 * Event data through which a handler can hand back a popup menu; it stays null unless set.
 */
using System;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public class NeedPopupMenuEventArgs : EventArgs
    {
        public TreeItemHolderBasePopupMenu PopupMenu { get; set; }
    }
}
