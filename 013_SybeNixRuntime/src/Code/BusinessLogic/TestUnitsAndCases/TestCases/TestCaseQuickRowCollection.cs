/*
 * A typed list of test case quick rows that starts empty or is filled from any sequence of rows.
 * All of its behaviour comes from the base collection.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseQuickRowCollection : DBObjectCollectionBase<TestCaseQuickRow>
    {
        public TestCaseQuickRowCollection()
        {
        }

        public TestCaseQuickRowCollection(IEnumerable<TestCaseQuickRow> collection)
            : base(collection)
        {
        }
    }
}
