/*
 * Creates and queries one project's test variants and their values, and its presets with their
 * value groups and group values. Each new object gets this manager as its owner. Single items come
 * by ID through the base lookup, and lists come through queries that tag their results with the
 * table name for caching. Child lists go through loadByParent, which builds a query from the
 * table, column and order text and binds only the parent ID. Both HasElementReferences overloads
 * run one count query per item and stop at the first match.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Creates and loads the test variants of one project and their values.
    /// </summary>
    public class TestVariantManager : DBObjectsManagerBase
    {
        public TestVariantManager(Project project)
            : base(project)
        {
        }

        public TestVariant CreateNewTestVariant()
        {
            return new TestVariant { OwningManager = this };
        }

        public TestVariantValue CreateNewTestVariantValue()
        {
            return new TestVariantValue { OwningManager = this };
        }

        public TestVariantPreset CreateNewTestVariantPreset()
        {
            return new TestVariantPreset { OwningManager = this };
        }

        public TestVariantPresetValueGroup CreateNewTestVariantPresetValueGroup()
        {
            return new TestVariantPresetValueGroup { OwningManager = this };
        }

        public TestVariantPresetValue CreateNewTestVariantPresetValue()
        {
            return new TestVariantPresetValue { OwningManager = this };
        }

        public TestVariantPreset GetTestVariantPresetByID(int id)
        {
            return GetByID<TestVariantPreset>(id);
        }

        public TestVariantPresetValueGroup GetTestVariantPresetValueGroupByID(int id)
        {
            return GetByID<TestVariantPresetValueGroup>(id);
        }

        public TestVariantPresetCollection GetAllTestVariantPresets()
        {
            var querier = Project.DataQuerier;
            // Ordered by category, then name, then ID, so presets are grouped by category.
            return new TestVariantPresetCollection(LoadArrayFromTable<TestVariantPreset>(querier.ExecuteTable(
                "SELECT * FROM [TestVariantPresets] ORDER BY [UICategoryName], [Name], [ID]", new DataCacheInformation("TestVariantPresets"))));
        }

        public string[] GetAllDistinctTestVariantPresetCategoryNames()
        {
            // Presets with no category are skipped, and each name appears once, in the order first
            // seen.
            return GetAllTestVariantPresets().Select(preset => preset.UICategoryName)
                .Where(name => !string.IsNullOrEmpty(name)).Distinct().ToArray();
        }

        public TestVariantPresetValueGroupCollection GetTestVariantPresetValueGroups(TestVariantPreset preset)
        {
            // Groups come in their OrderPosition order, with ID breaking ties.
            return new TestVariantPresetValueGroupCollection(loadByParent<TestVariantPresetValueGroup>(
                "TestVariantPresetValueGroups", "TestVariantPresetID", preset.ID, "[OrderPosition], [ID]"));
        }

        public TestVariantPresetValueCollection GetTestVariantPresetValues(TestVariantPresetValueGroup group)
        {
            return new TestVariantPresetValueCollection(loadByParent<TestVariantPresetValue>(
                "TestVariantPresetValues", "TestVariantPresetValueGroupID", group.ID, "[ID]"));
        }

        /// <summary>
        /// Whether a test unit takes one of the presets as its default, so that they may not be
        /// deleted.
        /// </summary>
        public bool HasElementReferences(TestVariantPresetCollection presets)
        {
            var querier = Project.DataQuerier;
            // Any stops at the first referenced preset, so later presets are not queried, and an
            // empty collection gives false.
            return presets.Any(preset => DBHelper.ReadField(querier.ExecuteValue(
                "SELECT COUNT(*) FROM [TestSuits] WHERE [DefaultTestVariantPresetID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", preset.ID))), 0) > 0);
        }

        public TestVariant GetTestVariantByID(int id)
        {
            return GetByID<TestVariant>(id);
        }

        public TestVariantValue GetTestVariantValueByID(int id)
        {
            return GetByID<TestVariantValue>(id);
        }

        public TestVariantCollection GetAllTestVariants()
        {
            var querier = Project.DataQuerier;
            return new TestVariantCollection(LoadArrayFromTable<TestVariant>(querier.ExecuteTable(
                "SELECT * FROM [TestVariants] ORDER BY [OrderPosition], [Title], [ID]", new DataCacheInformation("TestVariants"))));
        }

        public TestVariantValueCollection GetTestVariantValues(TestVariant testVariant)
        {
            // Values come back sorted by title, then ID.
            return new TestVariantValueCollection(loadByParent<TestVariantValue>("TestVariantValues", "TestVariantID", testVariant.ID, "[Title], [ID]"));
        }

        private T[] loadByParent<T>(string tableName, string parentColumn, int parentID, string orderBy)
            where T : DBObjectBase, new()
        {
            var querier = Project.DataQuerier;
            // The table, column and order text are placed into the SQL as given, and only the
            // parent ID is bound as a parameter.
            return LoadArrayFromTable<T>(querier.ExecuteTable(
                string.Format("SELECT * FROM [{0}] WHERE [{1}]=@ParentID ORDER BY {2}", tableName, parentColumn, orderBy),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID)),
                new DataCacheInformation(tableName)));
        }

        /// <summary>
        /// Whether a test case variant has a value of one of the variants, so that they may not
        /// be deleted.
        /// </summary>
        public bool HasElementReferences(TestVariantCollection testVariants)
        {
            var querier = Project.DataQuerier;
            // A variant counts as referenced when any test case variant value points to one of its
            // values. For example, a variant Browser whose value Firefox is used by one case
            // variant gives a count of 1, and the result is true.
            return testVariants.Any(testVariant => DBHelper.ReadField(querier.ExecuteValue(
                "SELECT COUNT(*) FROM [TestCaseVariantValues] WHERE [TestVariantValueID] IN " +
                "(SELECT [ID] FROM [TestVariantValues] WHERE [TestVariantID]=@ID)",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", testVariant.ID))), 0) > 0);
        }
    }
}
