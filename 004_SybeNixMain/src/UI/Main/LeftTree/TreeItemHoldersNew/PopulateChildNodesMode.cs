namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
    /// <summary>
    /// Determines how to populate new childs for a specific left tree node.
    /// </summary>
    public enum PopulateChildNodesMode
    {
        /// <summary>
        /// The normal operation for populating childs.
        /// </summary>
        RealChildren,

        /// <summary>
        /// Only a dummy child shall be created.
        /// </summary>
        DynamicChildOnly,
    }
}
