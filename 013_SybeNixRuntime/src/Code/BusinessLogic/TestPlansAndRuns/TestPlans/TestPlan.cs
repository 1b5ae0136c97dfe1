namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A test plan: its template (the planned test units and cases with no test run) and the test
    /// runs made from it, each in one of its test environments.
    /// </summary>
    public class TestPlan : TestPlansAndRunsObjectBase, IDynamicSettingsProvider, IPlannedTestCaseVariantsDeepProvider, ITestResultAware, IVisualPathProvider, IPermittableObject, ITitle, IAllowedEnvironmentsProvider
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => TestContainer;

        public string Name { get; set; }

        public string Title
        {
            get { return Name; }
            set { Name = value; }
        }

        public string TitleIntelligent => string.IsNullOrEmpty(Name) ? UserReadableObjectType : Name;

        public string DescriptionRaw { get; set; }

        public bool AllowAll
        {
            get { return AllowedEnvironmentsSettings.GetAllowAll(this); }
            set { AllowedEnvironmentsSettings.SetAllowAll(this, value); }
        }

        public string[] AllowedEnvironmentNames
        {
            get { return AllowedEnvironmentsSettings.GetNames(this); }
            set { AllowedEnvironmentsSettings.SetNames(this, value); }
        }

        public void RevertAllowedEnvironmentSettingsToParent() => AllowedEnvironmentsSettings.Revert(this);

        public int TestContainerID { get; set; }

        public TestContainer TestContainer
        {
            get { return Project.TestContainerManager.GetTestContainerByID(TestContainerID); }
            set { TestContainerID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The plan's runs, oldest first.
        /// </summary>
        public TestRunCollection TestRuns => new TestRunCollection(
            Project.TestRunManager.LoadWhere<TestRun>("TestPlanID", ID).OrderBy(r => r.DateCreated).ThenBy(r => r.ID));

        public bool HasTestRuns => TestRuns.Count > 0;

        public TestEnvironmentCollection TestEnvironments =>
            new TestEnvironmentCollection(Project.TestEnvironmentManager.LoadWhere<TestEnvironment>("TestPlanID", ID));

        public PlannedTestUnitCollection TemplateRootPlannedTestUnits => new PlannedTestUnitCollection(
            Project.TestRunManager.GetRootPlannedTestUnits(this, null));

        public bool HasTemplateRootPlannedTestUnits => TemplateRootPlannedTestUnits.Count > 0;

        public PlannedTestUnitCollection TemplateAllPlannedTestUnits =>
            new PlannedTestUnitCollection(TemplateRootPlannedTestUnits.SelectMany(u => u.GetAllPlannedTestUnitsDeepFlat()));

        public PlannedTestCaseCollection TemplateAllPlannedTestCases =>
            new PlannedTestCaseCollection(TemplateAllPlannedTestUnits.SelectMany(u => u.PlannedTestCases));

        public string FullVisualParentPath => TestContainer?.FullVisualPath ?? string.Empty;

        public string FullVisualPath => CombineVisualPath(FullVisualParentPath, TitleIntelligent);

        /// <summary>
        /// Its permissions hand down to what it holds.
        /// </summary>
        public bool AllowEntail => true;

        public ObjectPermissionCollection CumulatedEffectivePermissions => Project.ObjectPermissionManager.GetCumulatedEffectivePermissions(this);

        public override string TableName => "TestPlans";

        public override string UserReadableObjectType => Resources.TestPlan_UserReadableObjectType;

        /// <summary>
        /// Plans the selected library items into the template (see PlannedTestUnitCloneController).
        /// </summary>
        public FillTestRunWithTestUnitsAndTestCasesResult TemplateFillWithTestUnitsAndTestCases(ITree<TestUnitOrCaseOrVariantHolder> items,
            TestCaseVariantValueCollectionCollection variantValues)
        {
            return PlannedTestUnitCloneController.Fill(this, null, null, items, variantValues);
        }

        /// <summary>
        /// The runs whose results count for the plan: by the project's cumulation setting, or
        /// all where it is ignored.
        /// </summary>
        public TestRunCollection GetCumulatedTestRuns(bool ignoreTestRunCumulationSettings)
        {
            var runs = TestRuns;
            var finished = runs.Where(r => r.State == TestRunState.Finished).ToList();
            switch (ignoreTestRunCumulationSettings ? TestRunCumulationMode.All : Project.Settings.TestRunCumulationMode)
            {
                case TestRunCumulationMode.Latest:
                    return new TestRunCollection(runs.Skip(runs.Count - 1));
                case TestRunCumulationMode.LatestFinished:
                    return new TestRunCollection(finished.Skip(finished.Count - 1));
                case TestRunCumulationMode.AllFinished:
                    return new TestRunCollection(finished);
                default:
                    return runs;
            }
        }

        /// <summary>
        /// The template's variants, each with the result that wins over the counted runs
        /// (FromTestRuns: the counted runs' own variants; LASTEST: those of the latest run).
        /// </summary>
        public PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            switch (information.ItemGetMethod)
            {
                case ItemGetMethod.FromTestRuns:
                    return new PlannedTestCaseVariantCollection(GetCumulatedTestRuns(information.IgnoreTestRunCumulationSettings)
                        .SelectMany(r => r.GetAllPlannedTestCaseVariantsDeepFlat(information)));
                case ItemGetMethod.LASTEST:
                    return TestRuns.LastOrDefault()?.GetAllPlannedTestCaseVariantsDeepFlat(information) ?? new PlannedTestCaseVariantCollection();
                default:
                    var runVariants = GetCumulatedTestRuns(information.IgnoreTestRunCumulationSettings)
                        .SelectMany(r => r.GetAllPlannedTestCaseVariantsDeepFlat(information)).ToList();
                    var variants = new PlannedTestCaseVariantCollection(
                        TemplateRootPlannedTestUnits.SelectMany(u => u.GetAllPlannedTestCaseVariantsDeepFlat(information)));
                    foreach (var variant in variants)
                    {
                        variant.SetWinningResultItem(runVariants.Where(v => v.TemplatePlannedTestCaseVariantID == variant.ID));
                    }

                    return variants;
            }
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds,
                () => GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Cumulate(Project));
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            TestContainerID = DBHelper.ReadField(row["TestContainerID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["TestContainerID"] = WriteID(TestContainerID);
        }

        /// <summary>
        /// Deletes the plan with its runs, its template and its environments.
        /// </summary>
        public override void Delete()
        {
            foreach (var run in TestRuns)
            {
                run.Delete();
            }

            foreach (var unit in TemplateRootPlannedTestUnits)
            {
                unit.Delete();
            }

            foreach (var environment in TestEnvironments)
            {
                environment.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }
    }
}
