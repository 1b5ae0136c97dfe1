namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Base of the managers that load and create the business objects of one project.
    /// </summary>
    public abstract class DBObjectsManagerBase
    {
        protected DBObjectsManagerBase(Project project)
        {
            Project = project;
        }

        public Project Project { get; }

        /// <summary>
        /// One object per row, each owned by the given manager (null for none).
        /// </summary>
        public static T[] LoadArrayFromTable<T>(DBObjectsManagerBase owningManager, DataTable table)
            where T : DBObjectBase, new()
        {
            return table.Rows.Cast<DataRow>().Select(row =>
            {
                var item = new T { OwningManager = owningManager };
                item.Load(row);
                return item;
            }).ToArray();
        }

        public T[] LoadArrayFromTable<T>(DataTable table)
            where T : DBObjectBase, new()
        {
            return LoadArrayFromTable<T>(this, table);
        }

        /// <summary>
        /// The object with the given ID, kept in the project's application cache until its table
        /// is written; null when there is none.
        /// </summary>
        protected T GetByID<T>(int id)
            where T : DBObjectBase, new()
        {
            var tableName = new T().TableName;
            return Project.ApplicationCacheManager.GetOrAdd(tableName, tableName + "#" + id, () =>
            {
                var querier = Project.DataQuerier;
                var table = querier.ExecuteTable(
                    string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", tableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", id)),
                    new DataCacheInformation(tableName));
                return LoadArrayFromTable<T>(table).FirstOrDefault();
            });
        }
    }
}
