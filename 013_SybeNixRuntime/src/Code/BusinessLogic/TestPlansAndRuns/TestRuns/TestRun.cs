/*
 * A run that links to its plan and environment by ID, resolving both through the project's
 * managers each time they are read. Its planned units come from TestRunManager for the pair of
 * plan and run. Units, cases, variants, cumulated results and the hierarchy children are all
 * derived from those units on every call. FillFromTemplate copies the plan's template into the
 * run, and Clear and Delete remove the copied units. Load and Store map the properties to and from
 * the TestRuns row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One performing of a test plan in one test environment: a copy of the plan's template whose
    /// variants each get a result item.
    /// </summary>
    public class TestRun : TestPlansAndRunsHierarchyObjectBase, IDynamicSettingsProvider, IPlannedTestCaseVariantsDeepProvider, ITestResultAware, IVisualPathProvider, ITitle
    {
        /// <summary>
        /// Settings the run does not have are looked up on its plan.
        /// </summary>
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => TestPlan;

        /// <summary>
        /// A run's attributes are styled like those of its plan.
        /// </summary>
        protected override AttributeStyleFor AttributeStyleFor => AttributeStyleFor.TestPlan;

        public string Name { get; set; }

        /// <summary>
        /// Another name for Name, read and written through it.
        /// </summary>
        public string Title
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// An unnamed run shows its readable type name; ToString and FullVisualPath use this value.
        /// </summary>
        public string TitleIntelligent => string.IsNullOrEmpty(Name) ? UserReadableObjectType : Name;

        public string DescriptionRaw { get; set; }

        public int TestPlanID { get; set; }

        /// <summary>
        /// Reads ask the manager again from the ID each time, and setting null stores 0.
        /// </summary>
        public TestPlan TestPlan
        {
            get { return Project.TestPlanManager.GetTestPlanByID(TestPlanID); }
            set { TestPlanID = value?.ID ?? 0; }
        }

        public int TestEnvironmentID { get; set; }

        /// <summary>
        /// Setting null stores 0, and CheckSetEnvironment clears the environment this way for an
        /// empty name.
        /// </summary>
        public TestEnvironment TestEnvironment
        {
            get { return Project.TestEnvironmentManager.GetTestEnvironmentByID(TestEnvironmentID); }
            set { TestEnvironmentID = value?.ID ?? 0; }
        }

        public TestRunState State { get; set; }

        /// <summary>
        /// Load uses DateTime.MinValue for any of these four dates that the row does not supply.
        /// </summary>
        public DateTime DateStarted { get; set; }

        public DateTime DateFinished { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        /// <summary>
        /// Whether no run of the same plan was made after this one.
        /// </summary>
        public bool IsLatest => TestPlan?.TestRuns.LastOrDefault()?.ID == ID;

        /// <summary>
        /// 0 means no variant is stored; Load reads the value from the
        /// LastPerformedRunnableTestCaseVariantID column.
        /// </summary>
        public int LastPerformedPlannedTestCaseVariantID { get; set; }

        /// <summary>
        /// Where performing the run goes on: the variant stored when the tests were last
        /// performed, else the one whose result was given last, or null where none was.
        /// </summary>
        public PlannedTestCaseVariant LastPerformedPlannedTestCaseVariant
        {
            get
            {
                // Without a stored ID, the getter walks every variant of the run, skips those with
                // empty results, and takes the latest tested, breaking ties by the higher result
                // ID. For example, A tested at 10:00 with ID 7, B tested at 10:00 with ID 4, and C
                // empty give A.
                return LastPerformedPlannedTestCaseVariantID > 0
                    ? Project.TestRunManager.GetPlannedTestCaseVariantByID(LastPerformedPlannedTestCaseVariantID)
                    : GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation())
                        .Where(v => !v.ResultItem.IsEmpty)
                        .OrderBy(v => v.ResultItem.DateTested).ThenBy(v => v.ResultItem.ID)
                        .LastOrDefault();
            }
            // Setting null stores 0, so the next read falls back to the search over results.
            set { LastPerformedPlannedTestCaseVariantID = value?.ID ?? 0; }
        }

        /// <summary>
        /// A run without a plan gives an empty parent path.
        /// </summary>
        public string FullVisualParentPath => TestPlan?.FullVisualPath ?? string.Empty;

        public string FullVisualPath => CombineVisualPath(FullVisualParentPath, TitleIntelligent);

        public override string TableName => "TestRuns";

        public override string UserReadableObjectType => Resources.TestRun_UserReadableObjectType;

        public PlannedTestUnitCollection GetRootPlannedTestUnits()
        {
            // Asks TestRunManager anew on every call, so HasRootPlannedTestUnits and
            // ChildHierarchyItems reload the units too.
            return new PlannedTestUnitCollection(Project.TestRunManager.GetRootPlannedTestUnits(TestPlan, this));
        }

        public bool HasRootPlannedTestUnits => GetRootPlannedTestUnits().Count > 0;

        public PlannedTestUnitCollection GetAllPlannedTestUnits()
        {
            // Each root unit is expanded through its own GetAllPlannedTestUnitsDeepFlat, and the
            // results are joined in root order.
            return new PlannedTestUnitCollection(GetRootPlannedTestUnits().SelectMany(u => u.GetAllPlannedTestUnitsDeepFlat()));
        }

        public PlannedTestCaseCollection GetAllPlannedTestCases()
        {
            // Gathers the cases of every unit in that flattened list.
            return new PlannedTestCaseCollection(GetAllPlannedTestUnits().SelectMany(u => u.PlannedTestCases));
        }

        public PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            // The same ItemGetInformation is handed to each root unit.
            return new PlannedTestCaseVariantCollection(GetRootPlannedTestUnits().SelectMany(u => u.GetAllPlannedTestCaseVariantsDeepFlat(information)));
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            // The flattening and cumulation run only when TestResultCumulationCache calls the
            // loader, and maxCacheAgeSeconds is passed through unchanged.
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds,
                () => GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Cumulate(Project));
        }

        /// <summary>
        /// Sets the run into the plan's environment of that name, made when the plan has none (no
        /// environment for no name).
        /// </summary>
        public void CheckSetEnvironment(string environmentName)
        {
            // A null or empty name clears the environment instead of creating an unnamed one.
            if (string.IsNullOrEmpty(environmentName))
            {
                TestEnvironment = null;
                return;
            }

            // The run must already have a plan, because the plan's environments are read next.
            var plan = TestPlan;
            // Matching ignores case, so "qa" finds an environment named "QA".
            var environment = plan.TestEnvironments.FirstOrDefault(e => string.Equals(e.Name, environmentName, StringComparison.OrdinalIgnoreCase));
            if (environment == null)
            {
                // The new environment is stored at once under the plan, so later runs asking for
                // the same name reuse it.
                environment = Project.TestEnvironmentManager.CreateNewTestEnvironment();
                environment.Name = environmentName;
                environment.TestPlan = plan;
                environment.Store();
            }

            // Only sets the ID; the run itself is not stored here, and CloneTestRun calls Store
            // after this.
            TestEnvironment = environment;
        }

        /// <summary>
        /// Copies the plan's template into the run: its planned test units, cases and variants
        /// (only the variants the chosen variant values let through, where given), each variant
        /// linked to the one of the template it was copied from.
        /// </summary>
        public void FillFromTemplate(PlannedTestCaseVariantValueCollectionCollection variantValues = null)
        {
            // Comes before any CopyTo, which receives this run as the owner of the copies.
            StoreIfEmpty();
            // A null or empty collection means no filtering, so every case and variant is copied.
            var filtered = variantValues != null && variantValues.Count > 0;
            foreach (var unit in TestPlan.TemplateRootPlannedTestUnits)
            {
                Func<PlannedTestCaseVariant, bool> includeVariant = v => PlannedTestCaseVariantValueCollectionCollection.IsSelected(v, variantValues);
                // A case is copied when any of its variants is selected, and the variant filter
                // then drops the others. For example, a case with X selected and Y not is copied
                // with X only, while a case with nothing selected is skipped.
                unit.CopyTo(TestPlan, this, null, filtered ? c => c.PlannedTestCaseVariants.Any(includeVariant) : (Func<PlannedTestCase, bool>)null,
                    null, filtered ? includeVariant : null);
            }
        }

        /// <summary>
        /// Removes what the run holds (its planned items and their results), keeping the run.
        /// </summary>
        public void Clear()
        {
            // Deletes each root unit; the run row itself stays.
            foreach (var unit in GetRootPlannedTestUnits())
            {
                unit.Delete();
            }
        }

        public override void Delete()
        {
            // The planned items are removed before the run row.
            Clear();
            base.Delete();
        }

        /// <summary>
        /// Reads the row after the base fields; missing values fall back to 0, Unstarted or
        /// DateTime.MinValue.
        /// </summary>
        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            TestPlanID = DBHelper.ReadField(row["TestPlanID"], 0);
            TestEnvironmentID = DBHelper.ReadField(row["TestEnvironmentID"], 0);
            State = DBHelper.ReadField(row["State"], TestRunState.Unstarted);
            DateStarted = DBHelper.ReadField(row["DateStarted"], DateTime.MinValue);
            DateFinished = DBHelper.ReadField(row["DateFinished"], DateTime.MinValue);
            ValidFrom = DBHelper.ReadField(row["ValidFrom"], DateTime.MinValue);
            ValidTo = DBHelper.ReadField(row["ValidTo"], DateTime.MinValue);
            // The column name differs from the property's name and must match the one Store
            // writes.
            LastPerformedPlannedTestCaseVariantID = DBHelper.ReadField(row["LastPerformedRunnableTestCaseVariantID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["TestPlanID"] = WriteID(TestPlanID);
            row["TestEnvironmentID"] = WriteID(TestEnvironmentID);
            // The state is stored as its integer value and read back by Load with Unstarted as the
            // default.
            row["State"] = (int)State;
            row["DateStarted"] = WriteDate(DateStarted);
            row["DateFinished"] = WriteDate(DateFinished);
            row["ValidFrom"] = WriteDate(ValidFrom);
            row["ValidTo"] = WriteDate(ValidTo);
            row["LastPerformedRunnableTestCaseVariantID"] = WriteID(LastPerformedPlannedTestCaseVariantID);
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }

        public override IHierarchy ParentHierarchyItem => TestPlan;

        /// <summary>
        /// The children are the root planned units, loaded again on each access.
        /// </summary>
        public override IHierarchy[] ChildHierarchyItems => Concat(GetRootPlannedTestUnits());

        protected override void SetParent(IHierarchy parent)
        {
            // A parent that is not a TestPlan is ignored, and the run keeps its current plan.
            if (parent is TestPlan testPlan)
            {
                TestPlan = testPlan;
            }
        }
    }
}
