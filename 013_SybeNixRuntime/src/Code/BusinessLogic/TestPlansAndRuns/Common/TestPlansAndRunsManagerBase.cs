namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Base of the managers of test plans and runs: loads objects by ID, by a parent column or
    /// all, in their order.
    /// </summary>
    public abstract class TestPlansAndRunsManagerBase : DBObjectsManagerBase
    {
        protected TestPlansAndRunsManagerBase(Project project)
            : base(project)
        {
        }

        internal T Get<T>(int id)
            where T : TestPlansAndRunsObjectBase, new()
        {
            return id > 0 ? GetByID<T>(id) : null;
        }

        /// <summary>
        /// The objects whose column holds the value (all where column is null; those with no
        /// value there where value is 0).
        /// </summary>
        internal T[] LoadWhere<T>(string column, int value)
            where T : TestPlansAndRunsObjectBase, new()
        {
            return LoadWhere<T>(
                column == null ? null : value > 0 ? string.Format("[{0}]=@Value", column) : string.Format("([{0}] IS NULL OR [{0}]<=0)", column),
                Project.DataQuerier.CreateParameter("@Value", value));
        }

        /// <summary>
        /// The objects of the SQL condition (all where it is null), in their order.
        /// </summary>
        internal T[] LoadWhere<T>(string condition, params IDbDataParameter[] parameters)
            where T : TestPlansAndRunsObjectBase, new()
        {
            var tableName = new T().TableName;
            var querier = Project.DataQuerier;
            var table = querier.ExecuteTable(
                string.Format("SELECT * FROM [{0}]{1} ORDER BY [OrderPosition], [ID]", tableName, condition == null ? string.Empty : " WHERE " + condition),
                querier.CreateParameterCollection(parameters),
                new DataCacheInformation(tableName));
            return LoadArrayFromTable<T>(table);
        }

        internal T Create<T>()
            where T : TestPlansAndRunsObjectBase, new()
        {
            return new T { OwningManager = this };
        }
    }
}
