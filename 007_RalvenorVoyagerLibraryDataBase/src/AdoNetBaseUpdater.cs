/*
 * Loads one table with Open, lets the caller edit or add rows, and then has Update write each
 * changed row back on the connection that Open kept; Dispose closes it. Open must come first,
 * since Table and the connection are null until then. Value columns map to parameters @p0, @p1 and
 * onward in column order.
 */
namespace Ralvenor.VoyagerLibrary.Data.Base
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;

    /// <summary>
    /// Writes back the rows of one table, keyed by its [ID] column, with one INSERT or UPDATE
    /// per changed row, all values as parameters.
    /// </summary>
    public class AdoNetBaseUpdater : IAdoNetUpdater
    {
        private readonly AdoNetBaseQuerier _querier;
        /// <summary>
        /// Kept open from Open until Dispose, so each INSERT and the identity query after it share
        /// one connection.
        /// </summary>
        private DbConnection _connection;
        /// <summary>
        /// Its tags, if any, decide which cache entries Update invalidates.
        /// </summary>
        private DataCacheInformation _cacheInformation;

        public AdoNetBaseUpdater(AdoNetBaseQuerier querier)
        {
            _querier = querier;
        }

        /// <summary>
        /// Filled by Open; each row's RowState decides what Update writes.
        /// </summary>
        private DataTable Table { get; set; }

        public void Open(DataCacheInformation cacheInformation, string sql, IAdoNetParameterCollection parameters)
        {
            _cacheInformation = cacheInformation;
            _connection = _querier.OpenConnection();
            using (var command = _querier.CreateCommand(_connection, sql, parameters))
            {
                Table = _querier.Fill(command);
            }
        }

        public DataRow CheckGetOrAddNewRow()
        {
            if (Table.Rows.Count > 0)
            {
                // Suited to single-record edits: the first loaded row, or else a new row that
                // Update will INSERT.
                return Table.Rows[0];
            }

            var row = Table.NewRow();
            Table.Rows.Add(row);
            return row;
        }

        public void Update(ref int id, string tableName)
        {
            foreach (DataRow row in Table.Rows)
            {
                // Rows neither Added nor Modified, including Deleted ones, produce no statement.
                if (row.RowState == DataRowState.Added)
                {
                    // With several added rows, id ends up holding the last identity; with none, id
                    // keeps the caller's value.
                    id = insert(row, tableName);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    update(row, tableName);
                }
            }

            // All rows become Unchanged, so a second Update writes nothing.
            Table.AcceptChanges();
            // Without cache tags, the table name serves as the tag.
            _querier.CacheManager.InvalidateData(_cacheInformation?.Tags ?? new[] { tableName });
        }

        private DataColumn[] valueColumns =>
            Table.Columns.Cast<DataColumn>().Where(c => !string.Equals(c.ColumnName, "ID", StringComparison.OrdinalIgnoreCase)).ToArray();

        private int insert(DataRow row, string tableName)
        {
            var columns = valueColumns;
            // Columns ID, Name, Age on table Person give INSERT INTO [Person] ([Name], [Age])
            // VALUES (@p0, @p1).
            var sql = string.Format(
                "INSERT INTO [{0}] ({1}) VALUES ({2})",
                tableName,
                string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")),
                string.Join(", ", columns.Select((c, i) => "@p" + i)));
            execute(sql, row, columns, null);

            // @@IDENTITY returns the last identity generated on this connection, so it must run on
            // _connection right after the INSERT; the row is then given its new ID.
            using (var command = _querier.CreateCommand(_connection, "SELECT @@IDENTITY", null))
            {
                var id = Convert.ToInt32(command.ExecuteScalar());
                row["ID"] = id;
                return id;
            }
        }

        private void update(DataRow row, string tableName)
        {
            var columns = valueColumns;
            // The same columns give UPDATE [Person] SET [Name]=@p0, [Age]=@p1 WHERE [ID]=@ID.
            var sql = string.Format(
                "UPDATE [{0}] SET {1} WHERE [ID]=@ID",
                tableName,
                string.Join(", ", columns.Select((c, i) => "[" + c.ColumnName + "]=@p" + i)));
            execute(sql, row, columns, _querier.CreateParameter("@ID", row["ID"]));
        }

        private void execute(string sql, DataRow row, DataColumn[] columns, IDbDataParameter idParameter)
        {
            // Values come from the row's current version; the index i matches the placeholders
            // built in insert and update.
            var parameters = _querier.CreateParameterCollection(
                columns.Select((c, i) => _querier.CreateParameter("@p" + i, row[c])).ToArray());
            if (idParameter != null)
            {
                parameters.Add(idParameter);
            }

            using (var command = _querier.CreateCommand(_connection, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Closing an unopened or already disposed updater does nothing.
            _connection?.Dispose();
            _connection = null;
        }
    }
}
