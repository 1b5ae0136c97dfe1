namespace SybeNix.Runtime.Code.BusinessLogic.Chaining
{
    /// <summary>
    /// An object that can be chained to others, e.g. a requirement chapter, the test case made
    /// from it, its planned test cases and their results.
    /// </summary>
    public interface IChainElement
    {
        int ChainItemID { get; }

        string ChainItemTableName { get; }

        string ChainItemName { get; }

        string ChainItemUserReadableType { get; }

        string ChainItemVisualParentPath { get; }

        string ChainItemCustomStatus { get; }

        /// <summary>
        /// Whether the element stands in the main tree, so that it can be gone to from the list of
        /// chained items.
        /// </summary>
        bool IsHotLinkable { get; }
    }
}
