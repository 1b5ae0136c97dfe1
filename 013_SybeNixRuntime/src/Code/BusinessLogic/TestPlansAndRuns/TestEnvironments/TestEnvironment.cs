/*
 * Models one test environment of a plan, stored in the TestEnvironments table with its name,
 * description, the plan's ID and an optional predefined environment. The plan, the predefined
 * environment and the runs are loaded again by ID on each access. The runs feed both the count of
 * active runs and the result cumulation, which, unlike a plan's, takes every run with no
 * cumulation setting applied.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Properties;
    using PredefinedEnvironment = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment.PredefinedTestEnvironment;

    /// <summary>
    /// An environment of one test plan that its test runs are performed in.
    /// </summary>
    public class TestEnvironment : TestPlansAndRunsObjectBase, IPlannedTestCaseVariantsDeepProvider, ITestResultAware, IVisualPathProvider, ITitle, IComparable
    {
        public string Name { get; set; }

        public string Title => Name;

        public string TitleIntelligent => string.IsNullOrEmpty(Name) ? UserReadableObjectType : Name;

        public string DescriptionRaw { get; set; }

        /// <summary>
        /// Environments sort by their names, as the tree shows them.
        /// </summary>
        public new int CompareTo(object obj) => string.Compare(TitleIntelligent, (obj as TestEnvironment)?.TitleIntelligent, StringComparison.OrdinalIgnoreCase);

        public int TestPlanID { get; set; }

        public TestPlan TestPlan
        {
            get { return Project.TestPlanManager.GetTestPlanByID(TestPlanID); }
            set { TestPlanID = value?.ID ?? 0; }
        }

        public int PredefinedTestEnvironmentID { get; set; }

        public PredefinedEnvironment PredefinedTestEnvironment
        {
            get { return Project.TestEnvironmentManager.GetPredefinedTestEnvironmentByID(PredefinedTestEnvironmentID); }
            // Null stores 0.
            set { PredefinedTestEnvironmentID = value?.ID ?? 0; }
        }

        /// <summary>
        /// Oldest first, with the ID breaking ties between runs created at the same time.
        /// </summary>
        public TestRunCollection TestRuns => new TestRunCollection(
            Project.TestRunManager.LoadWhere<TestRun>("TestEnvironmentID", ID).OrderBy(r => r.DateCreated).ThenBy(r => r.ID));

        /// <summary>
        /// How many of the environment's runs are not finished.
        /// </summary>
        public int GetActiveTestRunCount()
        {
            // Loads all runs and counts those in any state other than Finished; an environment
            // with no runs gives 0.
            return TestRuns.Count(r => r.State != TestRunState.Finished);
        }

        /// <summary>
        /// The plan's path, or empty when the plan cannot be loaded.
        /// </summary>
        public string FullVisualParentPath => TestPlan?.FullVisualPath ?? string.Empty;

        public override string TableName => "TestEnvironments";

        public override string UserReadableObjectType => Resources.TestEnvironment_UserReadableObjectType;

        public PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            // Every run counts here, in the order given above; the project's run cumulation
            // setting is not applied.
            return new PlannedTestCaseVariantCollection(TestRuns.SelectMany(r => r.GetAllPlannedTestCaseVariantsDeepFlat(information)));
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            // Cached in the same way as plans and containers, with this environment passed to the
            // cache.
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds,
                () => GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Cumulate(Project));
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            TestPlanID = DBHelper.ReadField(row["TestPlanID"], 0);
            // 0 when no predefined environment is linked.
            PredefinedTestEnvironmentID = DBHelper.ReadField(row["PredefinedTestEnvironmentID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["TestPlanID"] = WriteID(TestPlanID);
            row["PredefinedTestEnvironmentID"] = WriteID(PredefinedTestEnvironmentID);
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }
    }
}
