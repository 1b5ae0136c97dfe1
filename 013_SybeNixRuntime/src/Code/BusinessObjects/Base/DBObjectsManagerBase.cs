namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System;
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
            return (T)GetByID(typeof(T), id);
        }

        protected DBObjectBase GetByID(Type type, int id)
        {
            var tableName = ((DBObjectBase)Activator.CreateInstance(type)).TableName;
            return Project.ApplicationCacheManager.GetOrAdd(tableName, type.FullName + "#" + id, () =>
            {
                var querier = Project.DataQuerier;
                var row = querier.ExecuteRow(
                    string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", tableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", id)),
                    new DataCacheInformation(tableName));
                if (row.RowState == DataRowState.Detached)
                {
                    return null;
                }

                var item = (DBObjectBase)Activator.CreateInstance(type);
                item.OwningManager = this;
                item.Load(row);
                return item;
            });
        }
    }
}
