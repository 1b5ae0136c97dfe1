namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseCollection : DBObjectCollectionBase<PlannedTestCase>
    {
        public PlannedTestCaseCollection()
        {
        }

        public PlannedTestCaseCollection(IEnumerable<PlannedTestCase> collection)
            : base(collection)
        {
        }
    }
}
