namespace SybeNix.Main.Search.ForAll
{
    /// <summary>
    /// Search scope; only SelectedTreeNode limits the search to a tree object.
    /// </summary>
    enum SearchForAllInWhat
    {
        EntireTree,
        SelectedTreeNode,
        AllTestCasesTree,
        RequirementsTree
    }
}
