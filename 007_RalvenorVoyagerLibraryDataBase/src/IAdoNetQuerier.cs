namespace Ralvenor.VoyagerLibrary.Data
{
    using System.Data;
    using System.Data.Common;
    using Ralvenor.VoyagerLibrary.Data.Caching;

    /// <summary>
    /// Runs SQL against one database; values go in as parameters. Reads given a
    /// DataCacheInformation are served from and kept in the CacheManager.
    /// </summary>
    public interface IAdoNetQuerier
    {
        DataCacheManager CacheManager { get; }

        DbConnectionStringBuilder ConnectionString { get; }

        IDbDataParameter CreateParameter(string name, object value);

        IAdoNetParameterCollection CreateParameterCollection(params IDbDataParameter[] parameters);

        IAdoNetUpdater CreateUpdater();

        int ExecuteNonQuery(string sql);

        int ExecuteNonQuery(string sql, IAdoNetParameterCollection parameters);

        DataTable ExecuteTable(string sql);

        DataTable ExecuteTable(string sql, DataCacheInformation cacheInformation);

        DataTable ExecuteTable(string sql, IAdoNetParameterCollection parameters);

        DataTable ExecuteTable(string sql, IAdoNetParameterCollection parameters, DataCacheInformation cacheInformation);

        /// <summary>
        /// The first row; with none, an unattached row of the result's columns, all NULL.
        /// </summary>
        DataRow ExecuteRow(string sql, IAdoNetParameterCollection parameters, DataCacheInformation cacheInformation);

        /// <summary>
        /// The first field of the first row, or null.
        /// </summary>
        object ExecuteValue(string sql, IAdoNetParameterCollection parameters);
    }
}
