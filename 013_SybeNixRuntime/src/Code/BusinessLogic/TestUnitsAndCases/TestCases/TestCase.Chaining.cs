namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;

    /// <summary>
    /// A test case as one end of a link, e.g. to the requirement chapters it covers.
    /// </summary>
    public partial class TestCase : IChainElement
    {
        int IChainElement.ChainItemID => ID;

        string IChainElement.ChainItemTableName => TableName;

        string IChainElement.ChainItemName => TitleIntelligent;

        string IChainElement.ChainItemUserReadableType => UserReadableObjectType;

        string IChainElement.ChainItemVisualParentPath => VisualParentPath;

        string IChainElement.ChainItemCustomStatus => null;
    }
}
