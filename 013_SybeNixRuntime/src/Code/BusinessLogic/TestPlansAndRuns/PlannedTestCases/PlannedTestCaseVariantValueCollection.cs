/*
 * Gives planned test case variant values a collection type of their own on the shared
 * database-object collection base. It can be built empty or filled from any sequence.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseVariantValueCollection : DBObjectCollectionBase<PlannedTestCaseVariantValue>
    {
        public PlannedTestCaseVariantValueCollection()
        {
        }

        public PlannedTestCaseVariantValueCollection(IEnumerable<PlannedTestCaseVariantValue> collection)
            : base(collection)
        {
        }
    }
}
