namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;

    /// <summary>
    /// Combinations of test variant values, e.g. those chosen for the variants of planned cases.
    /// </summary>
    public class TestCaseVariantValueCollectionCollection : List<TestCaseVariantValueCollection>
    {
    }
}
