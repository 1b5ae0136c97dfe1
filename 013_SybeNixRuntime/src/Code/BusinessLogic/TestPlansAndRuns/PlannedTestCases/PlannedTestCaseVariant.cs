/*
 * Represents one variant of a planned test case, stored with texts taken over from a library
 * variant, a name, a primary flag and the variant values it is for. Its result item is resolved
 * lazily. A run variant loads its item by ID or makes a new one, while a template variant lets
 * SetWinningResultItem pick among its copies in the plan's cumulated runs. CopyTo copies a variant
 * and its values into another planned test case and keeps template links through an ID map. As a
 * leaf of the hierarchy and order positions, it passes those calculations to HierarchyHelper and
 * OrderPositionHelper, with its planned test case as parent.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Properties;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

    /// <summary>
    /// One variant of a planned test case, the thing a tester gives a result: in a test run it
    /// holds its own result item; in a plan's template it shows the result that wins over the
    /// plan's counted runs. It stands below its planned test case, ordered among its siblings.
    /// </summary>
    public class PlannedTestCaseVariant : TestPlansAndRunsObjectBase, ITestResultAware, ITitle, IOrderPositionExtended, IVisualPathProvider
    {
        /// <summary>
        /// Cached result item; Load and Delete clear it so that the next read resolves it again,
        /// and SetWinningResultItem can replace it from outside.
        /// </summary>
        private PlannedTestCaseResultItem _resultItem;

        /// <summary>
        /// Cached ParentHierarchyIDs, computed on first read and refreshed only by
        /// RecalculateParentHierarchyIDs.
        /// </summary>
        private string _parentHierarchyIDs;

        public int PlannedTestCaseID { get; set; }

        public PlannedTestCase PlannedTestCase
        {
            get { return Project.TestRunManager.GetPlannedTestCaseByID(PlannedTestCaseID); }
            set { PlannedTestCaseID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The library variant this one was planned from; 0 or less means none, and
        /// PlannedQuickRows then has no library rows to fall back on.
        /// </summary>
        public int TestCaseVariantID { get; set; }

        /// <summary>
        /// In a run: the template variant it was copied from.
        /// </summary>
        public int TemplatePlannedTestCaseVariantID { get; set; }

        /// <summary>
        /// The steps of a quick variant: those stored for it, else (not stored yet) those of the
        /// library variant it was planned from.
        /// </summary>
        public PlannedTestCaseQuickRowCollection PlannedQuickRows
        {
            get
            {
                // A variant that IsEmpty has no stored rows to find by ID, so the query is
                // skipped.
                var stored = IsEmpty ? new PlannedTestCaseQuickRow[0] : Project.TestRunManager.LoadWhere<PlannedTestCaseQuickRow>("RunnableTestCaseVariantID", ID);
                // Stored rows win. For example, a variant with 3 stored rows returns those 3 even
                // if its library variant now has 5.
                if (stored.Length > 0 || TestCaseVariantID <= 0)
                {
                    return new PlannedTestCaseQuickRowCollection(stored);
                }

                // The fallback rows are new, unstored objects built on every read, each with
                // copies of the library cells; storing one of them also stores its cells.
                var libraryVariant = Project.TestCaseManager.GetTestCaseVariantByID(TestCaseVariantID);
                return new PlannedTestCaseQuickRowCollection(libraryVariant == null
                    ? Enumerable.Empty<PlannedTestCaseQuickRow>()
                    : Project.TestCaseManager.GetTestCaseQuickRows(libraryVariant).Select(row => PlannedTestCaseQuickRow.CreateFrom(this, row)));
            }
        }

        public string TestCaseTestStepsDescription { get; set; }

        public string TestCasePrerequisitesDescription { get; set; }

        public string TestCaseExpectedResultsDescription { get; set; }

        /// <summary>
        /// The texts taken over from the library variant, as stored (with their image placeholders).
        /// </summary>
        public string TestCaseTestStepsDescriptionRaw
        {
            // The Raw properties are the same fields under a second name, so writing either one
            // changes both.
            get { return TestCaseTestStepsDescription; }
            set { TestCaseTestStepsDescription = value; }
        }

        public string TestCasePrerequisitesDescriptionRaw
        {
            get { return TestCasePrerequisitesDescription; }
            set { TestCasePrerequisitesDescription = value; }
        }

        public string TestCaseExpectedResultsDescriptionRaw
        {
            get { return TestCaseExpectedResultsDescription; }
            set { TestCaseExpectedResultsDescription = value; }
        }

        public bool IsPrimary { get; set; }

        public string ElementName { get; set; }

        public string Title => ElementName;

        /// <summary>
        /// Gives an empty string when no planned test case is found.
        /// </summary>
        public string FullVisualParentPath => PlannedTestCase?.FullVisualPath ?? string.Empty;

        /// <summary>
        /// Defaults to true when no planned test case is found.
        /// </summary>
        public bool IsTemplateContext => PlannedTestCase?.IsTemplateContext ?? true;

        /// <summary>
        /// Loaded again on each read by this variant's ID.
        /// </summary>
        public PlannedTestCaseVariantValueCollection PlannedTestCaseVariantValues => new PlannedTestCaseVariantValueCollection(
            Project.TestRunManager.LoadWhere<PlannedTestCaseVariantValue>("RunnableTestCaseVariantID", ID));

        /// <summary>
        /// The variant's name, else its test case's title.
        /// </summary>
        public string TitleIntelligent => string.IsNullOrEmpty(ElementName) ? PlannedTestCase?.TitleIntelligent ?? UserReadableObjectType : ElementName;

        /// <summary>
        /// The variant's result item (a new one, not stored yet, where none was given); for a
        /// template variant the one that wins over the plan's counted runs.
        /// </summary>
        public PlannedTestCaseResultItem ResultItem
        {
            get
            {
                // Resolved only once, until Load, Delete or SetWinningResultItem resets the cache.
                if (_resultItem == null)
                {
                    if (IsTemplateContext)
                    {
                        // IDs of the plan's cumulated runs, got with false; only copies whose
                        // planned test case belongs to one of these runs take part.
                        var runIDs = new HashSet<int>(PlannedTestCase.TestPlan.GetCumulatedTestRuns(false).Select(r => r.ID));
                        // Copies are found by their TemplateRunnableTestCaseVariantID pointing at
                        // this template variant.
                        SetWinningResultItem(Project.TestRunManager.LoadWhere<PlannedTestCaseVariant>("TemplateRunnableTestCaseVariantID", ID)
                            .Where(v => runIDs.Contains(v.PlannedTestCase.TestRunID)));
                    }
                    else
                    {
                        // Uses the first item loaded for this variant, or else a new unstored one
                        // linked to its ID, so this branch never leaves the cache null.
                        _resultItem = Project.TestRunManager.LoadWhere<PlannedTestCaseResultItem>("RunnableTestCaseVariantID", ID).FirstOrDefault()
                                      ?? NewResultItem();
                    }
                }

                return _resultItem;
            }
        }

        public override string TableName => "RunnableTestCaseVariants";

        public override string UserReadableObjectType => Resources.PlannedTestCaseVariant_UserReadableObjectType;

        /// <summary>
        /// Over several runs the result given last wins; where no run has one, the item of the
        /// latest of them (or a new one) stands, with no result.
        /// </summary>
        public void SetWinningResultItem(IEnumerable<PlannedTestCaseVariant> runVariants)
        {
            // Reading each run variant's ResultItem resolves and caches it on that variant; run
            // variants never give null, so there is one item per variant.
            var items = runVariants.Select(v => v.ResultItem).ToList();
            // Candidates are items that are not IsEmpty and whose result mode is not Empty. They
            // are sorted by DateTested and then by ID, and the last one wins: items tested at
            // 10:00 with a pass and at 11:00 with a fail give the 11:00 one, and equal dates give
            // the higher ID. With no candidate, the last item in input order stands, and with no
            // run variants a new item does.
            _resultItem = items.Where(i => !i.IsEmpty && i.TestResult.Mode != TestResultMode.Empty)
                              .OrderBy(i => i.DateTested).ThenBy(i => i.ID).LastOrDefault()
                          ?? items.LastOrDefault()
                          ?? NewResultItem();
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            // maxCacheAgeSeconds is not used; the info is built straight from the resolved result
            // item's test result.
            return TestResultCumulationInfo.Create(ResultItem.TestResult);
        }

        /// <summary>
        /// Copies the variant into the planned test case. A copy in a run keeps the link to the
        /// template variant (mapped through templateVariantIDs where given); a copy into a
        /// template adds its new ID to the map.
        /// </summary>
        public PlannedTestCaseVariant CopyTo(PlannedTestCase plannedTestCase, IDictionary<int, int> templateVariantIDs)
        {
            // The template this copy traces back to: the variant itself if it is a template
            // variant, else the template it was copied from.
            var templateID = IsTemplateContext ? ID : TemplatePlannedTestCaseVariantID;
            var copy = Project.TestRunManager.CreateNewPlannedTestCaseVariant();
            copy.PlannedTestCaseID = plannedTestCase.ID;
            copy.TestCaseVariantID = TestCaseVariantID;
            // A copy into a template gets no template link. A copy into a run takes the mapped ID
            // when the map holds one, and the template ID otherwise: copying template variant 7
            // into a run with the map {7: 12} links the copy to 12.
            copy.TemplatePlannedTestCaseVariantID = plannedTestCase.IsTemplateContext ? 0
                : templateVariantIDs != null && templateVariantIDs.TryGetValue(templateID, out var mapped) ? mapped : templateID;
            copy.TestCaseTestStepsDescription = TestCaseTestStepsDescription;
            copy.TestCasePrerequisitesDescription = TestCasePrerequisitesDescription;
            copy.TestCaseExpectedResultsDescription = TestCaseExpectedResultsDescription;
            copy.IsPrimary = IsPrimary;
            copy.ElementName = ElementName;
            // The copy is stored before its values so that it has an ID for them to point at.
            copy.Store();
            copy.AddVariantValues(PlannedTestCaseVariantValues.Select(v => v.TestVariantValueID));
            // Records old-to-new IDs so that later copies into runs can be pointed at the new
            // template variants.
            if (plannedTestCase.IsTemplateContext && templateVariantIDs != null)
            {
                templateVariantIDs[ID] = copy.ID;
            }

            return copy;
        }

        /// <summary>
        /// Stores the variant values it is for.
        /// </summary>
        internal void AddVariantValues(IEnumerable<int> testVariantValueIDs)
        {
            // Stores one value per ID, with no check for duplicates, and uses this variant's ID,
            // so the variant must be stored first, as CopyTo does.
            foreach (var id in testVariantValueIDs)
            {
                var value = Project.TestRunManager.Create<PlannedTestCaseVariantValue>();
                value.PlannedTestCaseVariantID = ID;
                value.TestVariantValueID = id;
                value.Store();
            }
        }

        private PlannedTestCaseResultItem NewResultItem()
        {
            // Not stored here; it is linked to this variant by ID only.
            var item = Project.TestRunManager.CreateNewPlannedTestCaseResultItem();
            item.PlannedTestCaseVariantID = ID;
            return item;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // Cleared so that a reloaded variant resolves its result item again.
            _resultItem = null;
            PlannedTestCaseID = DBHelper.ReadField(row["RunnableTestCaseID"], 0);
            TestCaseVariantID = DBHelper.ReadField(row["TestCaseVariantID"], 0);
            TemplatePlannedTestCaseVariantID = DBHelper.ReadField(row["TemplateRunnableTestCaseVariantID"], 0);
            TestCaseTestStepsDescription = DBHelper.ReadFieldString(row["TestCaseTestStepsDescription"]);
            TestCasePrerequisitesDescription = DBHelper.ReadFieldString(row["TestCasePrerequisitesDescription"]);
            TestCaseExpectedResultsDescription = DBHelper.ReadFieldString(row["TestCaseExpectedResultsDescription"]);
            IsPrimary = DBHelper.ReadField(row["IsPrimary"], false);
            ElementName = DBHelper.ReadFieldString(row["ElementName"]);
            // The parent order positions and the heading number are loaded and stored with the
            // row, and OrderPositionHelper keeps them up to date.
            ParentHierarchyOrderPositions = DBHelper.ReadFieldString(row["ParentHierarchyOrderPositions"]);
            HeadingNumber = DBHelper.ReadFieldString(row["HeadingNumber"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseID"] = WriteID(PlannedTestCaseID);
            row["TestCaseVariantID"] = WriteID(TestCaseVariantID);
            row["TemplateRunnableTestCaseVariantID"] = WriteID(TemplatePlannedTestCaseVariantID);
            row["TestCaseTestStepsDescription"] = DBHelper.WriteField(TestCaseTestStepsDescription);
            row["TestCasePrerequisitesDescription"] = DBHelper.WriteField(TestCasePrerequisitesDescription);
            row["TestCaseExpectedResultsDescription"] = DBHelper.WriteField(TestCaseExpectedResultsDescription);
            row["IsPrimary"] = IsPrimary;
            row["ElementName"] = DBHelper.WriteField(ElementName);
            row["ParentHierarchyOrderPositions"] = DBHelper.WriteField(ParentHierarchyOrderPositions);
            row["HeadingNumber"] = DBHelper.WriteField(HeadingNumber);
        }

        /// <summary>
        /// Deletes the variant with the result items given to it.
        /// </summary>
        public override void Delete()
        {
            // Only items linked to this variant by ID are deleted; for a template variant this
            // leaves out the run copies whose items ResultItem shows.
            foreach (var item in Project.TestRunManager.LoadWhere<PlannedTestCaseResultItem>("RunnableTestCaseVariantID", ID))
            {
                item.Delete();
            }

            foreach (var value in PlannedTestCaseVariantValues)
            {
                value.Delete();
            }

            base.Delete();
            _resultItem = null;
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }

        public int HierarchyItemID => ID;

        public string HierarchyItemTypeName => GetType().Name;

        public IHierarchy ParentHierarchyItem => PlannedTestCase;

        /// <summary>
        /// A variant is a leaf, with no hierarchy or order-position children.
        /// </summary>
        public IHierarchy[] ChildHierarchyItems => new IHierarchy[0];

        public string ParentHierarchyIDs =>
            _parentHierarchyIDs ?? (_parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this));

        public int ParentHierarchyItemID => PlannedTestCaseID;

        public bool DoParticipateInResultCumulation => true;

        public HierarchyRootType RootType => HierarchyRootType.TestPlan;

        public void RecalculateParentHierarchyIDs()
        {
            _parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this);
        }

        public void SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            // A parent that is not a PlannedTestCase throws InvalidCastException, while null sets
            // the ID to 0; asynchronousMode is not used.
            PlannedTestCase = (PlannedTestCase)parent;
            Store();
        }

        public string ParentHierarchyOrderPositions { get; set; }

        public string HeadingNumber { get; set; }

        /// <summary>
        /// The parent's position string followed by this variant's own formatted order position.
        /// </summary>
        public string FullOwnHierarchyOrderPositions =>
            ParentHierarchyOrderPositions + OrderPositionHelper.FormatOrderPosition(OrderPosition);

        public int SiblingIndex => OrderPositionHelper.GetSiblingIndex(this);

        public int OrderPositionExtendedItemID => ID;

        public string OrderPositionExtendedItemTypeName => GetType().Name;

        string IOrderPositionExtended.OrderPositionExtendedItemTableName => TableName;

        public IOrderPositionExtended ParentOrderPositionItem => PlannedTestCase;

        public IOrderPositionExtended[] ChildOrderPositionItems => new IOrderPositionExtended[0];

        /// <summary>
        /// Siblings are the planned test case's children; without a planned test case the variant
        /// stands alone.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems => PlannedTestCase?.ChildOrderPositionItems ?? new IOrderPositionExtended[] { this };

        /// <summary>
        /// In these recalculation methods asynchronousMode is ignored and the work runs at once.
        /// </summary>
        public void RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateParentHierarchyOrderPositions(this);
        }

        public void RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateAndStoreChildHierarchyOrderPositions(this);
        }

        public void RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
        {
            // successfullyFinished is called only after the heading numbers have been recalculated
            // and stored, and only when it is given.
            OrderPositionHelper.RecalculateAndStoreHeadingNumbers(this);
            successfullyFinished?.Invoke();
        }

        public void StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.StoreParentHierarchyOrderPositionsAndHeadingNumber(this);
        }

        public override List<KeyValuePair<string, string>> GetPropertyGridInformation()
        {
            // Adds the test variant values this variant is for, skipping IDs that no longer
            // resolve to a value.
            return TestVariantValue.AddPropertyGridInformation(base.GetPropertyGridInformation(),
                PlannedTestCaseVariantValues.Select(value => value.TestVariantValue).Where(value => value != null));
        }
    }
}
