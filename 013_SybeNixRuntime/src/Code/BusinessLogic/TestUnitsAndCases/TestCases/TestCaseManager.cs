/*
 * Creates new test case objects bound to this manager and loads the project's test cases,
 * variants, variant values, quick rows and quick cells by SQL through the project's DataQuerier.
 * Most reads go through loadByParent, which selects the children of one parent ID in position
 * order, with the table name as cache key. Tree walks combine the test unit tree with these
 * per-unit queries. The reference checks count rows in the runnable tables.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Creates and loads the test cases of one project and their variants.
    /// </summary>
    public class TestCaseManager : DBObjectsManagerBase
    {
        public TestCaseManager(Project project)
            : base(project)
        {
        }

        public TestCase CreateNewTestCase()
        {
            // Setting OwningManager ties the new object to this manager; every Create method here
            // does the same.
            return new TestCase { OwningManager = this };
        }

        public TestCaseVariant CreateNewTestCaseVariant()
        {
            return new TestCaseVariant { OwningManager = this };
        }

        public TestCaseVariantValue CreateNewTestCaseVariantValue()
        {
            return new TestCaseVariantValue { OwningManager = this };
        }

        public TestCaseQuickRow CreateNewTestCaseQuickRow()
        {
            return new TestCaseQuickRow { OwningManager = this };
        }

        public TestCaseQuickCell CreateNewTestCaseQuickCell()
        {
            return new TestCaseQuickCell { OwningManager = this };
        }

        public TestCase GetTestCaseByID(int id)
        {
            return GetByID<TestCase>(id);
        }

        public TestCaseVariant GetTestCaseVariantByID(int id)
        {
            return GetByID<TestCaseVariant>(id);
        }

        public TestCaseCollection GetTestCasesByIDs(int[] ids)
        {
            // IDs with no stored case are dropped, and the rest keep the order of ids.
            return new TestCaseCollection(ids.Select(GetTestCaseByID).Where(testCase => testCase != null));
        }

        /// <summary>
        /// Up to maxCount test cases of the whole library whose title holds the filter text, in
        /// tree order.
        /// </summary>
        public TestCaseCollection GetTestCasesDeepFlatByFilter(string filter, int maxCount)
        {
            var querier = Project.DataQuerier;
            // maxCount is an int, so formatting it into TOP always gives a number. The filter goes
            // in as a parameter, wrapped in % for a contains match.
            return new TestCaseCollection(LoadArrayFromTable<TestCase>(querier.ExecuteTable(
                string.Format("SELECT TOP {0} * FROM [TestCases] WHERE [Title] LIKE @Filter ESCAPE '\\' " +
                              "ORDER BY [ParentHierarchyOrderPositions], [OrderPosition], [ID]", maxCount),
                querier.CreateParameterCollection(querier.CreateParameter("@Filter", "%" + escapeLike(filter) + "%")),
                new DataCacheInformation("TestCases"))));
        }

        private static string escapeLike(string text)
        {
            // Backslash is doubled first so that the escapes added afterwards are not escaped
            // again. "50%_a" becomes "50\%\_a", whose % and _ then match literally. A null filter
            // becomes empty, so the pattern matches every non-null title.
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace("[", "\\[");
        }

        /// <summary>
        /// The test cases below the unit, all levels down in tree order, that have an own
        /// attribute of that name (in any case).
        /// </summary>
        public TestCaseCollection GetTestCasesDeepFlatWithAttributeName(TestUnit testUnit, string attributeName)
        {
            var querier = Project.DataQuerier;
            // The ID set comes from one query over the Attributes table, compared in lower case,
            // so "Priority" and "PRIORITY" both match.
            var ids = new HashSet<int>(querier.ExecuteTable(
                    "SELECT [ObjectID] FROM [Attributes] WHERE [ObjectType]=@ObjectType AND LOWER([Name])=LOWER(@Name)",
                    querier.CreateParameterCollection(
                        querier.CreateParameter("@ObjectType", "TestCases"),
                        querier.CreateParameter("@Name", attributeName)),
                    new DataCacheInformation("Attributes"))
                .Rows.Cast<DataRow>().Select(row => DBHelper.ReadField(row["ObjectID"], 0)));
            // The tree walk decides the order; the ID set only filters it.
            return new TestCaseCollection(getTestCasesDeepFlat(testUnit).Where(testCase => ids.Contains(testCase.ID)));
        }

        private IEnumerable<TestCase> getTestCasesDeepFlat(TestUnit testUnit)
        {
            // Cases of the child units come first, depth first, and the unit's own cases follow
            // them.
            return testUnit.ChildTestUnits.SelectMany(getTestCasesDeepFlat).Concat(GetTestCasesByTestUnit(testUnit));
        }

        public TestCaseCollection GetTestCasesByTestUnit(TestUnit testUnit)
        {
            return new TestCaseCollection(loadByParent<TestCase>("TestCases", "TestSuitID", testUnit.ID));
        }

        public int CountTestCasesByTestUnit(TestUnit testUnit)
        {
            var querier = Project.DataQuerier;
            // Counts in SQL instead of loading the cases.
            return DBHelper.ReadField(querier.ExecuteValue("SELECT COUNT(*) FROM [TestCases] WHERE [TestSuitID]=@ParentID",
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", testUnit.ID))), 0);
        }

        /// <summary>
        /// One test case variant for each distinct set of test variant values that the project's
        /// variants have (the one without values too), the first stored of each.
        /// </summary>
        public TestCaseVariantCollection GetAllDistinctTestCaseVariants()
        {
            // A variant's key is its value IDs, sorted and comma-joined: values 7 and 3 give
            // "3,7", and no values give "". keys.Add returns false for a key seen before, so only
            // the lowest-ID variant of each value set passes.
            var keys = new HashSet<string>();
            return new TestCaseVariantCollection(LoadArrayFromTable<TestCaseVariant>(Project.DataQuerier.ExecuteTable(
                    "SELECT * FROM [TestCaseVariants] ORDER BY [ID]", new DataCacheInformation("TestCaseVariants")))
                .Where(variant => keys.Add(string.Join(",", variant.TestCaseVariantValues.Select(value => value.TestVariantValueID).OrderBy(id => id)))));
        }

        public TestCaseVariantCollection GetTestCaseVariantsByTestCase(TestCase testCase)
        {
            return new TestCaseVariantCollection(loadByParent<TestCaseVariant>("TestCaseVariants", "TestCaseID", testCase.ID));
        }

        public TestCaseVariantValueCollection GetTestCaseVariantValues(TestCaseVariant testCaseVariant)
        {
            // Variant values are ordered by ID rather than position, and the collection is given
            // its variant.
            return new TestCaseVariantValueCollection(loadByParent<TestCaseVariantValue>("TestCaseVariantValues", "TestCaseVariantID", testCaseVariant.ID, "[ID]"))
            {
                TestCaseVariant = testCaseVariant
            };
        }

        public TestCaseQuickRowCollection GetTestCaseQuickRows(TestCaseVariant testCaseVariant)
        {
            return new TestCaseQuickRowCollection(loadByParent<TestCaseQuickRow>("TestCaseQuickRows", "TestCaseVariantID", testCaseVariant.ID));
        }

        public TestCaseQuickCellCollection GetTestCaseQuickCells(TestCaseQuickRow testCaseQuickRow)
        {
            // Cells are ordered by ID rather than position.
            return new TestCaseQuickCellCollection(loadByParent<TestCaseQuickCell>("TestCaseQuickCells", "TestCaseQuickRowID", testCaseQuickRow.ID, "[ID]"));
        }

        /// <summary>
        /// Whether a test plan or run holds the case.
        /// </summary>
        public bool HasElementOrChildrenTestPlanReferences(TestCase testCase)
        {
            var querier = Project.DataQuerier;
            return DBHelper.ReadField(querier.ExecuteValue("SELECT COUNT(*) FROM [RunnableTestCases] WHERE [TestCaseID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", testCase.ID))), 0) > 0;
        }

        /// <summary>
        /// Whether a test plan or run holds one of the variants.
        /// </summary>
        public bool HasElementOrChildrenTestPlanReferences(TestCaseVariantCollection testCaseVariants)
        {
            var querier = Project.DataQuerier;
            // Runs one COUNT query per variant and stops at the first variant that is referenced.
            // An empty collection gives false.
            return testCaseVariants.Any(variant => DBHelper.ReadField(querier.ExecuteValue(
                "SELECT COUNT(*) FROM [RunnableTestCaseVariants] WHERE [TestCaseVariantID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", variant.ID))), 0) > 0);
        }

        private T[] loadByParent<T>(string tableName, string parentColumn, int parentID, string orderBy = "[OrderPosition], [ID]")
            where T : DBObjectBase, new()
        {
            var querier = Project.DataQuerier;
            // Table and column names are formatted into the SQL, so they must be fixed names like
            // those the callers pass; only the parent ID is a parameter. ID after OrderPosition
            // keeps rows with equal positions in a stable order.
            return LoadArrayFromTable<T>(querier.ExecuteTable(
                string.Format("SELECT * FROM [{0}] WHERE [{1}]=@ParentID ORDER BY {2}", tableName, parentColumn, orderBy),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID)),
                new DataCacheInformation(tableName)));
        }
    }
}
