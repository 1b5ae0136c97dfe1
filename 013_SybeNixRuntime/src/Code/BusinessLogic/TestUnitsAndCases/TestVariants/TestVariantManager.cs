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
                "SELECT * FROM [TestVariants] ORDER BY [Title], [ID]", new DataCacheInformation("TestVariants"))));
        }

        public TestVariantValueCollection GetTestVariantValues(TestVariant testVariant)
        {
            var querier = Project.DataQuerier;
            return new TestVariantValueCollection(LoadArrayFromTable<TestVariantValue>(querier.ExecuteTable(
                "SELECT * FROM [TestVariantValues] WHERE [TestVariantID]=@ID ORDER BY [Title], [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", testVariant.ID)),
                new DataCacheInformation("TestVariantValues"))));
        }

        /// <summary>
        /// Whether a test case variant has a value of one of the variants, so that they may not
        /// be deleted.
        /// </summary>
        public bool HasElementReferences(TestVariantCollection testVariants)
        {
            var querier = Project.DataQuerier;
            return testVariants.Any(testVariant => DBHelper.ReadField(querier.ExecuteValue(
                "SELECT COUNT(*) FROM [TestCaseVariantValues] WHERE [TestVariantValueID] IN " +
                "(SELECT [ID] FROM [TestVariantValues] WHERE [TestVariantID]=@ID)",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", testVariant.ID))), 0) > 0);
        }
    }
}
