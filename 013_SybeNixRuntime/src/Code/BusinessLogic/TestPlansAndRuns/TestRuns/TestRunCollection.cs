/*
 * Holds a list of test runs, either empty or filled from any sequence of runs, built on
 * DBObjectCollectionBase.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestRunCollection : DBObjectCollectionBase<TestRun>
    {
        public TestRunCollection()
        {
        }

        public TestRunCollection(IEnumerable<TestRun> collection)
            : base(collection)
        {
        }
    }
}
