/*
 * Holds planned result item details as a database object collection, filled empty or from any
 * sequence of details.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseResultItemDetailCollection : DBObjectCollectionBase<PlannedTestCaseResultItemDetail>
    {
        public PlannedTestCaseResultItemDetailCollection()
        {
        }

        public PlannedTestCaseResultItemDetailCollection(IEnumerable<PlannedTestCaseResultItemDetail> collection)
            : base(collection)
        {
        }
    }
}
