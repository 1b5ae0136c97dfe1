/*
 * Creates, loads and looks up external tool calls and their named templates in the project's
 * database. New objects get this manager as their OwningManager but are not stored yet. Every
 * query goes through the project's DataQuerier with a cache description for its table.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class ExternalToolCallManager : DBObjectsManagerBase
    {
        public ExternalToolCallManager(Project project)
            : base(project)
        {
        }

        public ExternalToolCall CreateNewExternalToolCall()
        {
            // Only OwningManager is set. The call has no test case and no database row until it is
            // stored.
            return new ExternalToolCall { OwningManager = this };
        }

        public CannedExternalToolCall CreateNewCannedExternalToolCall()
        {
            return new CannedExternalToolCall { OwningManager = this };
        }

        /// <summary>
        /// The call of the test case; null when it has none.
        /// </summary>
        public ExternalToolCall GetExternalToolCallByTestCase(TestCase testCase)
        {
            var querier = Project.DataQuerier;
            // If several rows belong to the test case, the one with the lowest ID is returned. A
            // null testCase throws when its ID is read.
            return LoadArrayFromTable<ExternalToolCall>(querier.ExecuteTable(
                "SELECT * FROM [ExternalToolCalls] WHERE [TestCaseID]=@TestCaseID ORDER BY [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@TestCaseID", testCase.ID)),
                new DataCacheInformation("ExternalToolCalls"))).FirstOrDefault();
        }

        public CannedExternalToolCall[] GetAllCannedExternalToolCalls()
        {
            // All templates, sorted by name, for selection lists.
            return LoadArrayFromTable<CannedExternalToolCall>(Project.DataQuerier.ExecuteTable(
                "SELECT * FROM [CannedExternalToolCalls] ORDER BY [Name]", new DataCacheInformation("CannedExternalToolCalls")));
        }

        /// <summary>
        /// The template of that name, its case ignored; null when there is none.
        /// </summary>
        public CannedExternalToolCall GetCannedExternalToolCallByName(string name)
        {
            var querier = Project.DataQuerier;
            // Both sides are upper-cased by the database, so "Build" and "BUILD" match. There is
            // no ORDER BY, so when several names match, the first row the database returns wins.
            return LoadArrayFromTable<CannedExternalToolCall>(querier.ExecuteTable(
                "SELECT * FROM [CannedExternalToolCalls] WHERE UPPER([Name])=UPPER(@Name)",
                querier.CreateParameterCollection(querier.CreateParameter("@Name", name)),
                new DataCacheInformation("CannedExternalToolCalls"))).FirstOrDefault();
        }
    }
}
