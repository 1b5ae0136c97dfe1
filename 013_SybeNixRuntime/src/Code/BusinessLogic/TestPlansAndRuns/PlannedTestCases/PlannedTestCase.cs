/*
 * Stores a test case as it was put into a planned test unit. It keeps its own copy of the library
 * case's texts, so library edits don't reach the plan until RefreshFromLibrary is called. The
 * library case, plan, run, unit and variants are held as IDs and looked up on every access.
 * Results are summed up over the variants through a cache. Copying, deleting and the tree links
 * all go through the variants and the owning planned test unit.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A test case as planned in a planned test unit: the test case's texts as they were when it
    /// was planned, the tester's remarks for all its variants, and its planned variants.
    /// </summary>
    public class PlannedTestCase : PlannedOrderPositionObjectBase, ITestResultAware, IVisualPathProvider, IChainElement, IBugTrackerAware, ITitle
    {
        /// <summary>
        /// Settings come from the test run when there is one, else from the project.
        /// </summary>
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => (IDynamicSettingsProvider)TestRun ?? Project;

        public string TestCaseTitle { get; set; }

        public string Title
        {
            get { return TestCaseTitle; }
            set { TestCaseTitle = value; }
        }

        /// <summary>
        /// Falls back to the type's readable name when the title is empty, so lists and paths don't
        /// show a blank.
        /// </summary>
        public string TitleIntelligent => string.IsNullOrEmpty(TestCaseTitle) ? UserReadableObjectType : TestCaseTitle;

        public string TestCaseDescription { get; set; }

        public string TestCaseTestStepsDescription { get; set; }

        public string TestCasePrerequisitesDescription { get; set; }

        public string TestCaseExpectedResultsDescription { get; set; }

        public TimeSpan TestCaseEstimatedDuration { get; set; }

        /// <summary>
        /// Whether the texts taken over from the library test case still match it (true where it
        /// was made in the plan).
        /// </summary>
        public bool IsInSyncWithLibrary
        {
            get
            {
                var testCase = TestCase;
                // Uses plain string equality, so a null text and an empty one count as different;
                // the estimated duration is not compared.
                return testCase == null ||
                       TestCaseTitle == testCase.Title && TestCaseDescription == testCase.Description &&
                       TestCaseTestStepsDescription == testCase.TestStepsDescription &&
                       TestCasePrerequisitesDescription == testCase.PrerequisitesDescription &&
                       TestCaseExpectedResultsDescription == testCase.ExpectedResultsDescription;
            }
        }

        /// <summary>
        /// Takes the texts over again from the library test case and stores the planned test case;
        /// one made in the plan stays as it is.
        /// </summary>
        public void RefreshFromLibrary()
        {
            var testCase = TestCase;
            if (testCase == null)
            {
                return;
            }

            // Takes over the same five texts that IsInSyncWithLibrary compares, so right
            // afterwards it reports true.
            TestCaseTitle = testCase.Title;
            TestCaseDescription = testCase.Description;
            TestCaseTestStepsDescription = testCase.TestStepsDescription;
            TestCasePrerequisitesDescription = testCase.PrerequisitesDescription;
            TestCaseExpectedResultsDescription = testCase.ExpectedResultsDescription;
            // Stores at once, so the caller need not call Store.
            Store();
        }

        public string DescriptionRaw { get; set; }

        public string Description
        {
            get { return DescriptionRaw; }
            set { DescriptionRaw = value; }
        }

        /// <summary>
        /// Whether the case is performed as a quick test case (a table of steps).
        /// </summary>
        public bool IsQuick { get; set; }

        public int TestCaseID { get; set; }

        /// <summary>
        /// The test case of the library it was planned from; null where it was made in the plan.
        /// </summary>
        public TestCase TestCase
        {
            // Looked up through the manager on every read; an ID of 0 or less means no library
            // case.
            get { return TestCaseID > 0 ? Project.TestCaseManager.GetTestCaseByID(TestCaseID) : null; }
            // Setting null stores 0, which the getter turns back into null.
            set { TestCaseID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The quick style of the library test case a quick planned test case was planned from.
        /// </summary>
        public QuickStyle QuickStyle => TestCase?.QuickStyle;

        public int TestPlanID { get; set; }

        public TestPlan TestPlan
        {
            // Looked up on every read, as TestRun is below.
            get { return Project.TestPlanManager.GetTestPlanByID(TestPlanID); }
            set { TestPlanID = value?.ID ?? 0; }
        }

        public int TestRunID { get; set; }

        public TestRun TestRun
        {
            get { return Project.TestRunManager.GetTestRunByID(TestRunID); }
            set { TestRunID = value?.ID ?? 0; }
        }

        public int PlannedTestUnitID { get; set; }

        public PlannedTestUnit PlannedTestUnit
        {
            get { return Project.TestRunManager.GetPlannedTestUnitByID(PlannedTestUnitID); }
            set
            {
                // Setting a unit also copies the unit's plan and run IDs, so the case follows its
                // unit into the same plan and run. Setting null clears only the unit ID.
                PlannedTestUnitID = value?.ID ?? 0;
                if (value != null)
                {
                    TestPlanID = value.TestPlanID;
                    TestRunID = value.TestRunID;
                }
            }
        }

        /// <summary>
        /// A run ID of 0 or less is what marks the template context.
        /// </summary>
        public bool IsTemplateContext => TestRunID <= 0;

        /// <summary>
        /// Queries the variants whose RunnableTestCaseID is this ID on every read and returns a
        /// fresh collection each time, which is why PrimaryVariant reads it once into a local.
        /// </summary>
        public PlannedTestCaseVariantCollection PlannedTestCaseVariants =>
            new PlannedTestCaseVariantCollection(Project.TestRunManager.LoadWhere<PlannedTestCaseVariant>("RunnableTestCaseID", ID));

        /// <summary>
        /// Another name for PlannedTestCaseVariants, so it also loads afresh.
        /// </summary>
        public PlannedTestCaseVariantCollection Variants => PlannedTestCaseVariants;

        /// <summary>
        /// Whether the tree shows the case's variants below it.
        /// </summary>
        public bool HasMoreThanOneVariant => PlannedTestCaseVariants.Count > 1;

        /// <summary>
        /// The variant marked primary, else the first.
        /// </summary>
        public PlannedTestCaseVariant PrimaryVariant
        {
            get
            {
                var variants = PlannedTestCaseVariants;
                // Null when the case has no variants at all.
                return variants.FirstOrDefault(v => v.IsPrimary) ?? variants.FirstOrDefault();
            }
        }

        /// <summary>
        /// Empty when the case has no unit.
        /// </summary>
        public string FullVisualParentPath => PlannedTestUnit?.FullVisualPath ?? string.Empty;

        public string FullVisualPath => CombineVisualPath(FullVisualParentPath, TitleIntelligent);

        public override string TableName => "RunnableTestCases";

        public int ChainItemID => ID;

        public string ChainItemTableName => TableName;

        public string ChainItemName => TitleIntelligent;

        public string ChainItemUserReadableType => UserReadableObjectType;

        public string ChainItemVisualParentPath => FullVisualParentPath;

        /// <summary>
        /// Its cumulated result.
        /// </summary>
        public string ChainItemCustomStatus => GetCumulatedTestResult()?.TestResult?.Name;

        /// <summary>
        /// Linkable only while the case sits in a planned test unit.
        /// </summary>
        public bool IsHotLinkable => PlannedTestUnit != null;

        public override string UserReadableObjectType => Resources.PlannedTestCase_UserReadableObjectType;

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            // The factory, which TestResultCumulationCache calls as it needs, sums up all of the
            // case's variants against the project; maxCacheAgeSeconds is handed on unchanged.
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds, () => PlannedTestCaseVariants.Cumulate(Project));
        }

        /// <summary>
        /// Copies the case with its variants (those includeVariant lets through) into the planned
        /// test unit (of a run or a template).
        /// </summary>
        /// <summary>
        /// Takes over the other case's texts, duration, remarks and library test case; where it
        /// stands and its variants stay as they are.
        /// </summary>
        public void CopyFrom(PlannedTestCase source)
        {
            // Works only in memory: nothing is stored, and the plan, run, unit and variants of
            // this case are left as they were.
            TestCaseTitle = source.TestCaseTitle;
            TestCaseDescription = source.TestCaseDescription;
            TestCaseTestStepsDescription = source.TestCaseTestStepsDescription;
            TestCasePrerequisitesDescription = source.TestCasePrerequisitesDescription;
            TestCaseExpectedResultsDescription = source.TestCaseExpectedResultsDescription;
            TestCaseEstimatedDuration = source.TestCaseEstimatedDuration;
            DescriptionRaw = source.DescriptionRaw;
            IsQuick = source.IsQuick;
            TestCaseID = source.TestCaseID;
        }

        public PlannedTestCase CopyTo(PlannedTestUnit plannedTestUnit, IDictionary<int, int> templateVariantIDs,
            Func<PlannedTestCaseVariant, bool> includeVariant = null)
        {
            // A new case from the manager takes this case's contents, then the unit, whose setter
            // also sets the plan and run IDs.
            var copy = Project.TestRunManager.CreateNewPlannedTestCase();
            copy.CopyFrom(this);
            copy.PlannedTestUnit = plannedTestUnit;
            // Stored before the variants are copied, so the copy has its ID when each variant is
            // attached to it.
            copy.Store();
            // With no includeVariant every variant is copied; templateVariantIDs is passed on to
            // each variant copy unchanged.
            foreach (var variant in PlannedTestCaseVariants.Where(v => includeVariant == null || includeVariant(v)))
            {
                variant.CopyTo(copy, templateVariantIDs);
            }

            return copy;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestCaseTitle = DBHelper.ReadFieldString(row["TestCaseTitle"]);
            TestCaseDescription = DBHelper.ReadFieldString(row["TestCaseDescription"]);
            TestCaseTestStepsDescription = DBHelper.ReadFieldString(row["TestCaseTestStepsDescription"]);
            TestCasePrerequisitesDescription = DBHelper.ReadFieldString(row["TestCasePrerequisitesDescription"]);
            TestCaseExpectedResultsDescription = DBHelper.ReadFieldString(row["TestCaseExpectedResultsDescription"]);
            // Read as ticks with 0 as the fallback, so a missing value becomes TimeSpan.Zero.
            TestCaseEstimatedDuration = TimeSpan.FromTicks(DBHelper.ReadField(row["TestCaseEstimatedDuration"], 0L));
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            IsQuick = DBHelper.ReadField(row["IsQuick"], false);
            TestCaseID = DBHelper.ReadField(row["TestCaseID"], 0);
            TestPlanID = DBHelper.ReadField(row["TestPlanID"], 0);
            TestRunID = DBHelper.ReadField(row["TestRunID"], 0);
            // The unit's ID lives in the RunnableTestSuitID column.
            PlannedTestUnitID = DBHelper.ReadField(row["RunnableTestSuitID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestCaseTitle"] = DBHelper.WriteField(TestCaseTitle);
            row["TestCaseDescription"] = DBHelper.WriteField(TestCaseDescription);
            row["TestCaseTestStepsDescription"] = DBHelper.WriteField(TestCaseTestStepsDescription);
            row["TestCasePrerequisitesDescription"] = DBHelper.WriteField(TestCasePrerequisitesDescription);
            row["TestCaseExpectedResultsDescription"] = DBHelper.WriteField(TestCaseExpectedResultsDescription);
            // Written as raw ticks, matching TimeSpan.FromTicks in Load.
            row["TestCaseEstimatedDuration"] = TestCaseEstimatedDuration.Ticks;
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["IsQuick"] = IsQuick;
            row["TestCaseID"] = WriteID(TestCaseID);
            row["TestPlanID"] = WriteID(TestPlanID);
            row["TestRunID"] = WriteID(TestRunID);
            row["RunnableTestSuitID"] = WriteID(PlannedTestUnitID);
        }

        public override void Delete()
        {
            // Removes the variants through their own Delete before the case's row, so none is left
            // pointing at a deleted case.
            foreach (var variant in PlannedTestCaseVariants)
            {
                variant.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }

        /// <summary>
        /// Its planned test unit is its parent, both in the hierarchy and in the ordering.
        /// </summary>
        public override IHierarchy ParentHierarchyItem => PlannedTestUnit;

        /// <summary>
        /// A case is a leaf of the hierarchy tree; its variants appear only as order-position
        /// children.
        /// </summary>
        public override IHierarchy[] ChildHierarchyItems => new IHierarchy[0];

        public override IOrderPositionExtended ParentOrderPositionItem => PlannedTestUnit;

        public override IOrderPositionExtended[] ChildOrderPositionItems => PlannedTestCaseVariants.ToArray<IOrderPositionExtended>();

        /// <summary>
        /// The unit's children are its siblings; without a unit, the case is its only sibling.
        /// </summary>
        public override IOrderPositionExtended[] SiblingOrderPositionItems =>
            PlannedTestUnit?.ChildOrderPositionItems ?? new IOrderPositionExtended[] { this };

        protected override void SetParent(IHierarchy parent)
        {
            // Only a planned test unit can become the parent; any other parent is ignored.
            if (parent is PlannedTestUnit unit)
            {
                PlannedTestUnit = unit;
            }
        }
    }
}
