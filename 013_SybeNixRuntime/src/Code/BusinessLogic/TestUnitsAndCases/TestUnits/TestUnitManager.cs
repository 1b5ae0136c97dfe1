/*
 * Creates, finds and counts the test units of one project by querying the TestSuits table, where a
 * null parent column marks a root. The private load and count helpers take a WHERE condition and
 * always bind @ParentID. The same helper therefore serves both root queries, which do not use that
 * parameter, and child queries. New units get this manager as their owner.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Creates and loads the test units of one project.
    /// </summary>
    public class TestUnitManager : DBObjectsManagerBase
    {
        private const string TableName = "TestSuits";

        public TestUnitManager(Project project)
            : base(project)
        {
        }

        public TestUnit CreateNewTestUnit()
        {
            return new TestUnit { OwningManager = this };
        }

        public TestUnit GetTestUnitByID(int id)
        {
            return GetByID<TestUnit>(id);
        }

        public TestUnitCollection GetTestUnitsByIDs(int[] ids)
        {
            // Unknown IDs give null and are dropped, so the result can be shorter than ids. The
            // order of the result follows ids.
            return new TestUnitCollection(ids.Select(GetTestUnitByID).Where(unit => unit != null));
        }

        public TestUnitCollection GetRootTestUnits()
        {
            // The 0 is bound as @ParentID but is not used by this condition.
            return load("[ParentTestSuitID] IS NULL", 0);
        }

        public bool HasRootTestUnits => count("[ParentTestSuitID] IS NULL", 0) > 0;

        public TestUnitCollection GetChildTestUnits(TestUnit parent)
        {
            return load("[ParentTestSuitID]=@ParentID", parent.ID);
        }

        public int CountChildTestUnits(TestUnit parent)
        {
            return count("[ParentTestSuitID]=@ParentID", parent.ID);
        }

        /// <summary>
        /// Whether a test plan or run holds the unit, a unit below it or one of their test cases.
        /// </summary>
        public bool HasElementOrChildrenTestPlanReferences(TestUnit testUnit)
        {
            var querier = Project.DataQuerier;
            // Adds two counts. The first counts runnable unit rows that point at this unit or at
            // any unit whose stored hierarchy IDs start with this unit's own. The second counts
            // runnable case rows whose test cases have hierarchy IDs that start the same way. Any
            // total above 0 means the unit is referenced.
            return DBHelper.ReadField(querier.ExecuteValue(
                "SELECT (SELECT COUNT(*) FROM [RunnableTestSuits] WHERE [TestSuitID] IN " +
                "(SELECT [ID] FROM [TestSuits] WHERE [ID]=@ID OR [ParentHierarchyIDs] LIKE @Below)) + " +
                "(SELECT COUNT(*) FROM [RunnableTestCases] WHERE [TestCaseID] IN " +
                "(SELECT [ID] FROM [TestCases] WHERE [ParentHierarchyIDs] LIKE @Below))",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@ID", testUnit.ID),
                    querier.CreateParameter("@Below", HierarchyHelper.RecalculateMyHierarchyIDs(testUnit) + "%"))), 0) > 0;
        }

        private TestUnitCollection load(string condition, int parentID)
        {
            var querier = Project.DataQuerier;
            // Rows come back ordered by OrderPosition and then ID, so ties keep a fixed order.
            // Results are tagged with the table name for the data cache.
            return new TestUnitCollection(LoadArrayFromTable<TestUnit>(querier.ExecuteTable(
                string.Format("SELECT * FROM [TestSuits] WHERE {0} ORDER BY [OrderPosition], [ID]", condition),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID)),
                new DataCacheInformation(TableName))));
        }

        private int count(string condition, int parentID)
        {
            var querier = Project.DataQuerier;
            return DBHelper.ReadField(querier.ExecuteValue(
                string.Format("SELECT COUNT(*) FROM [TestSuits] WHERE {0}", condition),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID))), 0);
        }
    }
}
