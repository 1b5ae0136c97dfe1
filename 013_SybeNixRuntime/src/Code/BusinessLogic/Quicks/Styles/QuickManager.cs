/*
 * Creates and reads a project's quick styles and their fields through the DBObjectsManagerBase
 * helpers. New objects are linked to this manager but not written to the database here. Lists come
 * from SQL queries, each with cache information named after its table.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class QuickManager : DBObjectsManagerBase
    {
        public QuickManager(Project project)
            : base(project)
        {
        }

        public QuickStyle CreateNewQuickStyle()
        {
            return new QuickStyle { OwningManager = this };
        }

        public QuickStyleField CreateNewQuickStyleField()
        {
            return new QuickStyleField { OwningManager = this };
        }

        public QuickStyle GetQuickStyleByID(int id)
        {
            return GetByID<QuickStyle>(id);
        }

        public QuickStyleField GetQuickStyleFieldByID(int id)
        {
            return GetByID<QuickStyleField>(id);
        }

        public QuickStyleCollection GetAllQuickStyles()
        {
            // Sorted by name, with ID breaking ties, so styles with equal names keep a stable
            // order.
            return new QuickStyleCollection(LoadArrayFromTable<QuickStyle>(Project.DataQuerier.ExecuteTable(
                "SELECT * FROM [QuickStyles] ORDER BY [Name], [ID]", new DataCacheInformation("QuickStyles"))));
        }

        public QuickStyleFieldCollection GetQuickStyleFields(QuickStyle style)
        {
            var querier = Project.DataQuerier;
            // The style's ID is passed as a parameter. Fields come sorted by OrderPosition, then
            // by ID.
            return new QuickStyleFieldCollection(LoadArrayFromTable<QuickStyleField>(querier.ExecuteTable(
                "SELECT * FROM [QuickStyleFields] WHERE [QuickStyleID]=@ID ORDER BY [OrderPosition], [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", style.ID)),
                new DataCacheInformation("QuickStyleFields"))));
        }
    }
}
