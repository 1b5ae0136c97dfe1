/*
 * Chooses whether child nodes are filled from real children or only dynamic ones.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public enum PopulateChildNodesMode
    {
        RealChildren = 0,
        DynamicChildOnly = 1,
    }
}
