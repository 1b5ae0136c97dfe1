namespace SybeNix.Runtime.Code.BusinessLogic.Filtering
{
    using System;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

    /// <summary>
    /// A filter of the main tree: which test runs of a test plan or test environment it shows.
    /// ObjectID is what the user's project settings remember.
    /// </summary>
    public sealed class TreeFilterInformation
    {
        private readonly Func<TestRun, bool> _includes;

        public TreeFilterInformation(string objectID, string filterName, Func<TestRun, bool> includes)
        {
            ObjectID = objectID;
            FilterName = filterName;
            _includes = includes;
        }

        public string ObjectID { get; }

        public string FilterName { get; }

        public TestRunCollection GetFilteredTestRuns(TestPlan testPlan) => filter(testPlan.TestRuns);

        public TestRunCollection GetFilteredTestRuns(TestEnvironment testEnvironment) => filter(testEnvironment.TestRuns);

        private TestRunCollection filter(TestRunCollection runs) => new TestRunCollection(runs.Where(_includes));

        public override string ToString() => FilterName;
    }
}
