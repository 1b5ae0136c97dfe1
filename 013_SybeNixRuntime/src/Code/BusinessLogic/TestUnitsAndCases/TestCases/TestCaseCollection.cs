namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseCollection : DBObjectCollectionBase<TestCase>
    {
        public TestCaseCollection()
        {
        }

        public TestCaseCollection(IEnumerable<TestCase> collection)
            : base(collection)
        {
        }
    }
}
