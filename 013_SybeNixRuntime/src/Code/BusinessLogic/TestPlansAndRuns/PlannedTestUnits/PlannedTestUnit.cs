namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A test unit as planned in a plan's template or copied into a test run, holding planned
    /// test cases and further planned test units.
    /// </summary>
    public class PlannedTestUnit : PlannedOrderPositionObjectBase, IPlannedTestCaseVariantsDeepProvider, ITestResultAware, IVisualPathProvider, ITitle
    {
        public string Title { get; set; }

        public string TitleIntelligent => string.IsNullOrEmpty(Title) ? UserReadableObjectType : Title;

        public string DescriptionRaw { get; set; }

        public int TestPlanID { get; set; }

        public TestPlan TestPlan
        {
            get { return Project.TestPlanManager.GetTestPlanByID(TestPlanID); }
            set { TestPlanID = value?.ID ?? 0; }
        }

        public int TestRunID { get; set; }

        public TestRun TestRun
        {
            get { return Project.TestRunManager.GetTestRunByID(TestRunID); }
            set { TestRunID = value?.ID ?? 0; }
        }

        public int ParentPlannedTestUnitID { get; set; }

        public PlannedTestUnit Parent
        {
            get { return Project.TestRunManager.GetPlannedTestUnitByID(ParentPlannedTestUnitID); }
            set { ParentPlannedTestUnitID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The test unit of the library it was planned from; 0 where it was made in the plan.
        /// </summary>
        public int TestUnitID { get; set; }

        /// <summary>
        /// Whether it belongs to a plan's template rather than to a test run.
        /// </summary>
        public bool IsTemplateContext => TestRunID <= 0;

        /// <summary>
        /// The titles from the top planned test unit down to this one, joined by " / ".
        /// </summary>
        public string VisualPath => Parent == null ? TitleIntelligent : Parent.VisualPath + " / " + TitleIntelligent;

        public PlannedTestUnitCollection ChildPlannedTestUnits =>
            new PlannedTestUnitCollection(Project.TestRunManager.LoadWhere<PlannedTestUnit>("ParentRunnableTestSuitID", ID));

        public PlannedTestCaseCollection PlannedTestCases =>
            new PlannedTestCaseCollection(Project.TestRunManager.LoadWhere<PlannedTestCase>("RunnableTestSuitID", ID));

        public PlannedTestUnitCollection GetChildPlannedTestUnits() => ChildPlannedTestUnits;

        public PlannedTestCaseCollection GetChildPlannedTestCases() => PlannedTestCases;

        public bool HasChildren => ChildPlannedTestUnits.Count > 0 || PlannedTestCases.Count > 0;

        public string FullVisualParentPath => Parent?.FullVisualPath ?? (IsTemplateContext ? TestPlan?.FullVisualPath : TestRun?.FullVisualPath) ?? string.Empty;

        public string FullVisualPath => CombineVisualPath(FullVisualParentPath, TitleIntelligent);

        public override string TableName => "RunnableTestSuits";

        public override string UserReadableObjectType => Resources.PlannedTestUnit_UserReadableObjectType;

        /// <summary>
        /// This unit and all below it, depth first.
        /// </summary>
        public IEnumerable<PlannedTestUnit> GetAllPlannedTestUnitsDeepFlat()
        {
            return new[] { this }.Concat(ChildPlannedTestUnits.SelectMany(u => u.GetAllPlannedTestUnitsDeepFlat()));
        }

        /// <summary>
        /// The variants of its own test cases, not those of the units below it.
        /// </summary>
        public PlannedTestCaseVariantCollection GetChildPlannedTestVariants()
        {
            return new PlannedTestCaseVariantCollection(PlannedTestCases.SelectMany(c => c.PlannedTestCaseVariants));
        }

        public PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            return new PlannedTestCaseVariantCollection(GetAllPlannedTestUnitsDeepFlat()
                .SelectMany(u => u.PlannedTestCases).SelectMany(c => c.PlannedTestCaseVariants));
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds,
                () => GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Cumulate(Project));
        }

        /// <summary>
        /// Copies the unit with all below it into the run (null: the plan's template), under the
        /// given parent (null: at the top); where a filter is given, only the test cases it lets
        /// through (with the variants includeVariant lets through), and no unit that would stay
        /// empty (then null is returned). Template variant
        /// IDs are mapped through templateVariantIDs where given.
        /// </summary>
        public PlannedTestUnit CopyTo(TestPlan testPlan, TestRun testRun, PlannedTestUnit parent,
            Func<PlannedTestCase, bool> include = null, IDictionary<int, int> templateVariantIDs = null,
            Func<PlannedTestCaseVariant, bool> includeVariant = null)
        {
            var copy = Project.TestRunManager.CreateNewPlannedTestUnit();
            copy.Title = Title;
            copy.DescriptionRaw = DescriptionRaw;
            copy.TestUnitID = TestUnitID;
            copy.TestPlanID = testPlan.ID;
            copy.TestRunID = testRun?.ID ?? 0;
            copy.ParentPlannedTestUnitID = parent?.ID ?? 0;
            copy.Store();
            var copied = 0;
            foreach (var testCase in PlannedTestCases.Where(c => include == null || include(c)))
            {
                testCase.CopyTo(copy, templateVariantIDs, includeVariant);
                copied++;
            }

            foreach (var unit in ChildPlannedTestUnits)
            {
                copied += unit.CopyTo(testPlan, testRun, copy, include, templateVariantIDs, includeVariant) == null ? 0 : 1;
            }

            if (include != null && copied == 0)
            {
                copy.Delete();
                return null;
            }

            return copy;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["TestSuitTitle"]);
            DescriptionRaw = DBHelper.ReadFieldString(row["TestSuitDescription"]);
            TestPlanID = DBHelper.ReadField(row["TestPlanID"], 0);
            TestRunID = DBHelper.ReadField(row["TestRunID"], 0);
            ParentPlannedTestUnitID = DBHelper.ReadField(row["ParentRunnableTestSuitID"], 0);
            TestUnitID = DBHelper.ReadField(row["TestSuitID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestSuitTitle"] = DBHelper.WriteField(Title);
            row["TestSuitDescription"] = DBHelper.WriteField(DescriptionRaw);
            row["TestPlanID"] = WriteID(TestPlanID);
            row["TestRunID"] = WriteID(TestRunID);
            row["ParentRunnableTestSuitID"] = WriteID(ParentPlannedTestUnitID);
            row["TestSuitID"] = WriteID(TestUnitID);
        }

        /// <summary>
        /// Deletes the unit with the units and cases below it.
        /// </summary>
        public override void Delete()
        {
            foreach (var unit in ChildPlannedTestUnits)
            {
                unit.Delete();
            }

            foreach (var testCase in PlannedTestCases)
            {
                testCase.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }

        public override IHierarchy ParentHierarchyItem =>
            (IHierarchy)Parent ?? (IsTemplateContext ? (IHierarchy)TestPlan : TestRun);

        public override IHierarchy[] ChildHierarchyItems => Concat(ChildPlannedTestUnits, PlannedTestCases);

        public override IOrderPositionExtended ParentOrderPositionItem => Parent;

        public override IOrderPositionExtended[] ChildOrderPositionItems => ChildHierarchyItems.Cast<IOrderPositionExtended>().ToArray();

        public override IOrderPositionExtended[] SiblingOrderPositionItems => Parent?.ChildOrderPositionItems ??
            Project.TestRunManager.GetRootPlannedTestUnits(TestPlan, TestRun).ToArray<IOrderPositionExtended>();

        /// <summary>
        /// Below another planned test unit it takes that one's plan and run; directly below a run
        /// or a plan's template it becomes a root unit there.
        /// </summary>
        protected override void SetParent(IHierarchy parent)
        {
            switch (parent)
            {
                case PlannedTestUnit unit:
                    Parent = unit;
                    TestPlanID = unit.TestPlanID;
                    TestRunID = unit.TestRunID;
                    break;
                case TestRun testRun:
                    Parent = null;
                    TestRun = testRun;
                    TestPlanID = testRun.TestPlanID;
                    break;
                case TestPlan testPlan:
                    Parent = null;
                    TestRun = null;
                    TestPlan = testPlan;
                    break;
            }
        }
    }
}
