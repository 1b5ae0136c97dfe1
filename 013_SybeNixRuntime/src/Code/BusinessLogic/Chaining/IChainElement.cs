namespace SybeNix.Runtime.Code.BusinessLogic.Chaining
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An object that can be linked to others (a requirement chapter to the test cases that
    /// cover it, a test case to its bug tracker items, …) and listed among them.
    /// </summary>
    public interface IChainElement
    {
        Project Project { get; }

        int ChainItemID { get; }

        string ChainItemTableName { get; }

        string ChainItemName { get; }

        string ChainItemUserReadableType { get; }

        string ChainItemVisualParentPath { get; }

        /// <summary>
        /// A status shown beside the item, or null.
        /// </summary>
        string ChainItemCustomStatus { get; }
    }
}
