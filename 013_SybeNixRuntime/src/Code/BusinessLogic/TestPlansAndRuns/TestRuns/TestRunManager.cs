namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

    /// <summary>
    /// The test runs of one project and what they and the plans' templates hold: planned test
    /// units, cases, variants and the result items given to them.
    /// </summary>
    public class TestRunManager : TestPlansAndRunsManagerBase
    {
        public TestRunManager(Project project)
            : base(project)
        {
        }

        public TestRun CreateNewTestRun()
        {
            return Create<TestRun>();
        }

        public TestRun GetTestRunByID(int id)
        {
            return Get<TestRun>(id);
        }

        public TestRunCollection GetAllTestRunsDeepFlat()
        {
            return new TestRunCollection(LoadWhere<TestRun>(null, 0));
        }

        public PlannedTestUnit CreateNewPlannedTestUnit()
        {
            return Create<PlannedTestUnit>();
        }

        public PlannedTestCase CreateNewPlannedTestCase()
        {
            return Create<PlannedTestCase>();
        }

        public PlannedTestCaseVariant CreateNewPlannedTestCaseVariant()
        {
            return Create<PlannedTestCaseVariant>();
        }

        public PlannedTestCaseResultItem CreateNewPlannedTestCaseResultItem()
        {
            return Create<PlannedTestCaseResultItem>();
        }

        public PlannedTestCaseResultItemDetail CreateNewPlannedTestCaseResultItemDetail()
        {
            return Create<PlannedTestCaseResultItemDetail>();
        }

        public PlannedTestUnit GetPlannedTestUnitByID(int id)
        {
            return Get<PlannedTestUnit>(id);
        }

        public PlannedTestCase GetPlannedTestCaseByID(int id)
        {
            return Get<PlannedTestCase>(id);
        }

        public PlannedTestCaseVariant GetPlannedTestCaseVariantByID(int id)
        {
            return Get<PlannedTestCaseVariant>(id);
        }

        public PlannedTestCaseResultItem GetPlannedTestCaseResultItemByID(int id)
        {
            return Get<PlannedTestCaseResultItem>(id);
        }

        /// <summary>
        /// The top planned test units of a run, or of the plan's template where run is null.
        /// </summary>
        public PlannedTestUnit[] GetRootPlannedTestUnits(TestPlan testPlan, TestRun testRun)
        {
            var querier = Project.DataQuerier;
            return testRun != null
                ? LoadWhere<PlannedTestUnit>("[TestRunID]=@TestRunID AND [ParentRunnableTestSuitID] IS NULL",
                    querier.CreateParameter("@TestRunID", testRun.ID))
                : LoadWhere<PlannedTestUnit>("[TestPlanID]=@TestPlanID AND [TestRunID] IS NULL AND [ParentRunnableTestSuitID] IS NULL",
                    querier.CreateParameter("@TestPlanID", testPlan?.ID ?? 0));
        }

        /// <summary>
        /// One planned variant of the plan's template per distinct combination of variant
        /// values, as the combinations a run can be made for.
        /// </summary>
        public PlannedTestCaseVariantCollection GetAllDistinctPlannedTestCaseVariants(TestPlan testPlan)
        {
            return new PlannedTestCaseVariantCollection(testPlan.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation())
                .GroupBy(v => string.Join(",", v.PlannedTestCaseVariantValues.Select(value => value.TestVariantValueID).OrderBy(id => id)))
                .Select(group => group.First()));
        }

        /// <summary>
        /// Where a run's performing starts: the first variant with no result given yet, else the
        /// first variant; null for a run with none.
        /// </summary>
        public static PlannedTestCaseVariant GetFirstPlannedTestCaseVariant(TestRun testRun, AdHocBusinessLogicCache adHocCache)
        {
            var variants = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { AdHocCache = adHocCache });
            return variants.FirstOrDefault(v => v.ResultItem.TestResult.Mode == TestResultMode.Empty) ?? variants.FirstOrDefault();
        }

        public TestResult CreateNewTestResult()
        {
            return Project.TestResultManager.CreateNewTestResult();
        }

        public TestResultCollection GetAllTestResults()
        {
            return Project.TestResultManager.GetAllTestResults();
        }

        public TestResult GetTestResultByName(string name)
        {
            return Project.TestResultManager.GetTestResultByName(name);
        }
    }
}
