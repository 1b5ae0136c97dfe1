namespace SybeNix.Main.Search.ForAll
{
    /// <summary>
    /// Search scope; only CurrentTreeNodeAndChildNodes limits the search to a tree object.
    /// </summary>
    enum SearchForAllInWhat
    {
        Globally,
        CurrentTreeNodeAndChildNodes,
        TestCaseLibrary,
        Requirements
    }
}
