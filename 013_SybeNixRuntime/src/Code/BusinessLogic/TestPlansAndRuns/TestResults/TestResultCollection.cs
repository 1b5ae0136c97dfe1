/*
 * Holds a list of test results, either empty or filled from any sequence of results, for
 * TestResultManager's cached list.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestResultCollection : DBObjectCollectionBase<TestResult>
    {
        public TestResultCollection()
        {
        }

        public TestResultCollection(IEnumerable<TestResult> collection)
            : base(collection)
        {
        }
    }
}
