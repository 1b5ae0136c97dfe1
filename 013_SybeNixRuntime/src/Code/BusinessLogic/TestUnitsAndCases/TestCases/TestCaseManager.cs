namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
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
            return new TestCase { OwningManager = this };
        }

        public TestCaseVariant CreateNewTestCaseVariant()
        {
            return new TestCaseVariant { OwningManager = this };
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
            return new TestCaseCollection(ids.Select(GetTestCaseByID).Where(testCase => testCase != null));
        }

        public TestCaseCollection GetTestCasesByTestUnit(TestUnit testUnit)
        {
            return new TestCaseCollection(loadByParent<TestCase>("TestCases", "TestSuitID", testUnit.ID));
        }

        public int CountTestCasesByTestUnit(TestUnit testUnit)
        {
            var querier = Project.DataQuerier;
            return DBHelper.ReadField(querier.ExecuteValue("SELECT COUNT(*) FROM [TestCases] WHERE [TestSuitID]=@ParentID",
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", testUnit.ID))), 0);
        }

        public TestCaseVariantCollection GetTestCaseVariantsByTestCase(TestCase testCase)
        {
            return new TestCaseVariantCollection(loadByParent<TestCaseVariant>("TestCaseVariants", "TestCaseID", testCase.ID));
        }

        private T[] loadByParent<T>(string tableName, string parentColumn, int parentID)
            where T : DBObjectBase, new()
        {
            var querier = Project.DataQuerier;
            return LoadArrayFromTable<T>(querier.ExecuteTable(
                string.Format("SELECT * FROM [{0}] WHERE [{1}]=@ParentID ORDER BY [OrderPosition], [ID]", tableName, parentColumn),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID)),
                new DataCacheInformation(tableName)));
        }
    }
}
