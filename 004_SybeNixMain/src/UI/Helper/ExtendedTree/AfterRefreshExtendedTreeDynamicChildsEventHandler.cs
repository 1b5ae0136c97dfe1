using System;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Delegate for refreshing dynamic childs.
    /// </summary>
    public delegate void AfterRefreshExtendedTreeDynamicChildsEventHandler(object sender, AfterRefreshExtendedTreeDynamicChildrenEventArgs e);
}
