/*
 * Event handler signature used after an extended tree refreshes its dynamic children.
 */
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Helper.ExtendedTree
{
    public delegate void AfterRefreshExtendedTreeDynamicChildsEventHandler(
        object sender, AfterRefreshExtendedTreeDynamicChildrenEventArgs e);
}
