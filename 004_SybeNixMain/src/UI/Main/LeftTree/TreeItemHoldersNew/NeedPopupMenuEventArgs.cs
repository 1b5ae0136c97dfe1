using System;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
    /// <summary>
    /// Class for NeedPopupMenu-Events, e.g. for passing the PopupMenu itself.
    /// </summary>
    public class NeedPopupMenuEventArgs : EventArgs
    {
        /// <summary>
        /// PopupMenu.
        /// </summary>
        public TreeItemHolderBasePopupMenu PopupMenu { get; set; }
    }
}
