/*
 * Base of one end of a move. A subclass supplies the DbProviderFactory, and Initialize builds the
 * DataQuerier from it and a connection string. DataQuerier stays null until Initialize runs.
 * Dispose clears its data cache and drops it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System.Data.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Base;

    public abstract class MoveConfigurationBase : IMoveConfiguration
    {
        public DataQuerier DataQuerier { get; private set; }

        protected abstract DbProviderFactory Factory { get; }

        public void Initialize(DbConnectionStringBuilder connectionString)
        {
            DataQuerier = new DataQuerier(Factory, connectionString.ConnectionString);
        }

        public void Dispose()
        {
            DataQuerier?.CacheManager.InvalidateData();
            DataQuerier = null;
        }
    }
}
