/*
 * Wraps a DbProviderFactory. OpenConnection and CreateCommand build a connection and command per
 * call, Fill loads a DataTable through the provider's adapter, and ExecuteTable can cache results
 * in CacheManager. Every ExecuteNonQuery clears that cache. Updaters from CreateUpdater reuse
 * these members on a single connection they keep open, and invalidate the cache by tags.
 */
namespace Ralvenor.VoyagerLibrary.Data.Base
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;

    /// <summary>
    /// Runs SQL through any ADO.NET provider, each call on its own connection.
    /// </summary>
    public class AdoNetBaseQuerier : IAdoNetQuerier
    {
        public AdoNetBaseQuerier(DbProviderFactory factory, string connectionString)
        {
            Factory = factory;
            // The provider's builder parses the string here, so a malformed connection string
            // throws in the constructor rather than at the first open.
            ConnectionString = factory.CreateConnectionStringBuilder();
            ConnectionString.ConnectionString = connectionString;
        }

        public DbProviderFactory Factory { get; }

        /// <summary>
        /// One cache per querier, shared by the updaters created from it.
        /// </summary>
        public DataCacheManager CacheManager { get; } = new DataCacheManager();

        public DbConnectionStringBuilder ConnectionString { get; }

        public DbConnection OpenConnection()
        {
            var connection = Factory.CreateConnection();
            // The caller owns the opened connection and must dispose it.
            connection.ConnectionString = ConnectionString.ConnectionString;
            connection.Open();
            return connection;
        }

        public DbCommand CreateCommand(DbConnection connection, string sql, IAdoNetParameterCollection parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            // Each parameter is recreated through this factory with the same name and value, so
            // the collection may hold any provider's parameter type; a null collection adds none.
            foreach (var parameter in parameters ?? Enumerable.Empty<IDbDataParameter>())
            {
                command.Parameters.Add(CreateParameter(parameter.ParameterName, parameter.Value));
            }

            return command;
        }

        public IDbDataParameter CreateParameter(string name, object value)
        {
            var parameter = Factory.CreateParameter();
            parameter.ParameterName = name;
            // ADO.NET providers treat a parameter whose Value is null as not supplied, so null is
            // sent as DBNull.Value to mean SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        public IAdoNetParameterCollection CreateParameterCollection(params IDbDataParameter[] parameters)
        {
            return new AdoNetParameterCollection(parameters);
        }

        public IAdoNetUpdater CreateUpdater()
        {
            return new AdoNetBaseUpdater(this);
        }

        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// A write may touch any table, so every cached read is dropped.
        /// </summary>
        public int ExecuteNonQuery(string sql, IAdoNetParameterCollection parameters)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, sql, parameters))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    // Cleared in finally, so even a failing statement, which may have changed some
                    // data, drops every cached read.
                    CacheManager.InvalidateData();
                }
            }
        }

        public DataTable ExecuteTable(string sql)
        {
            return ExecuteTable(sql, null, null);
        }

        public DataTable ExecuteTable(string sql, DataCacheInformation cacheInformation)
        {
            return ExecuteTable(sql, null, cacheInformation);
        }

        public DataTable ExecuteTable(string sql, IAdoNetParameterCollection parameters)
        {
            return ExecuteTable(sql, parameters, null);
        }

        public DataTable ExecuteTable(string sql, IAdoNetParameterCollection parameters, DataCacheInformation cacheInformation)
        {
            // Caching happens only when cacheInformation is given; the key is built from both the
            // SQL and the parameters.
            var key = cacheInformation == null ? null : DataCacheManager.MakeKey(sql, parameters);
            // A null result means a miss and goes to the database.
            var table = key == null ? null : CacheManager.GetData(key);
            if (table == null)
            {
                using (var connection = OpenConnection())
                using (var command = CreateCommand(connection, sql, parameters))
                {
                    table = Fill(command);
                }

                if (key != null)
                {
                    CacheManager.SetData(key, table, cacheInformation);
                }
            }

            return table;
        }

        public DataRow ExecuteRow(string sql, IAdoNetParameterCollection parameters, DataCacheInformation cacheInformation)
        {
            var table = ExecuteTable(sql, parameters, cacheInformation);
            // With no rows, a detached new row holding column defaults is returned, never null, so
            // callers can read columns without checking the count.
            return table.Rows.Count > 0 ? table.Rows[0] : table.NewRow();
        }

        public object ExecuteValue(string sql, IAdoNetParameterCollection parameters)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, sql, parameters))
            {
                var value = command.ExecuteScalar();
                // DBNull becomes null; ExecuteScalar also gives null when no row comes back.
                return value is DBNull ? null : value;
            }
        }

        public DataTable Fill(DbCommand command)
        {
            // The invariant locale keeps sorting, filtering and string conversion in the table the
            // same on every machine.
            var table = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            using (var adapter = Factory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                // Fill leaves an already open connection open, so the caller's using block still
                // owns and closes it.
                adapter.Fill(table);
            }

            return table;
        }
    }
}
