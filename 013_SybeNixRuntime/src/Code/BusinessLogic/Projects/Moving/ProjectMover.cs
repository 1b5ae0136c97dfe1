/*
 * Copies a project's rows from the source configuration's database into the destination's, table
 * by table in ProjectSchema order. Move opens one destination connection. Each missing table is
 * created from its CreateStatement, then copyRows empties it and inserts every source row in one
 * transaction. After moving, AdjustProjectConfiguration points the project folder at the
 * destination. Dispose clears only the destination's data cache.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System;
    using System.Data;
    using System.Linq;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Properties;
    using ZetaLongPaths;

    /// <summary>
    /// Copies all data of a project from one database to another (VistaDB file or SQL Server):
    /// makes the tables the destination lacks, empties them and copies every row with its ID.
    /// </summary>
    public class ProjectMover : IDisposable
    {
        private readonly IMoveConfiguration _source;
        private readonly IMoveConfiguration _destination;
        private readonly Action<string> _progress;

        /// <param name="progress">Told each step; may throw to cancel.</param>
        public ProjectMover(IMoveConfiguration source, IMoveConfiguration destination, Action<string> progress)
        {
            _source = source;
            _destination = destination;
            // A null callback becomes a no-op, so the progress calls never need a null check.
            _progress = progress ?? (msg => { });
        }

        /// <summary>
        /// Makes a project folder ready to be moved: its configuration file named after it and its
        /// attachments folder there.
        /// </summary>
        public static void CorrectPossibleErrors(Host host, ZlpDirectoryInfo folderPath)
        {
            new ProjectHelper().AdjustConfigurationFileName(folderPath);
            folderPath.CombineDirectory("Attachments").CheckCreate();
        }

        public void Move()
        {
            var destination = _destination.DataQuerier;
            using (var connection = destination.OpenConnection())
            {
                // The destination's table names are read once before the loop. Tables created here
                // are not added to that list, which is fine because each table is visited only
                // once.
                var existing = ProjectSchema.GetTableNames(connection);
                foreach (var table in ProjectSchema.Tables)
                {
                    _progress(string.Format(Resources.ProjectMover_Move_CopyingTable, table.Name));
                    // Names are compared ignoring case, so a table differing only in case counts
                    // as existing and is not created again.
                    if (!existing.Contains(table.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        using (var command = destination.CreateCommand(connection, table.CreateStatement, null))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    // Rows are copied whether or not the table already existed. Any destination
                    // rows present beforehand are removed by copyRows.
                    copyRows(connection, table.Name);
                }
            }
        }

        private void copyRows(System.Data.Common.DbConnection connection, string tableName)
        {
            var destination = _destination.DataQuerier;
            // The whole source table is read into memory before anything is written.
            var rows = _source.DataQuerier.ExecuteTable(string.Format("SELECT * FROM [{0}]", tableName));
            var columns = rows.Columns.Cast<DataColumn>().ToArray();
            // Parameters are named by column position. For columns ID and Name this gives INSERT
            // INTO [T] ([ID], [Name]) VALUES (@p0, @p1).
            var insert = string.Format(
                "INSERT INTO [{0}] ({1}) VALUES ({2})",
                tableName,
                string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")),
                string.Join(", ", columns.Select((c, i) => "@p" + i)));
            if (destination.IsSqlServer)
            {
                // On SQL Server, identity insert is switched on around each insert, so the source
                // IDs are kept and references between tables stay valid.
                insert = string.Format("SET IDENTITY_INSERT [{0}] ON; {1}; SET IDENTITY_INSERT [{0}] OFF", tableName, insert);
            }

            // The delete and all inserts share this transaction. If any insert throws, the
            // transaction is disposed without Commit and the table's earlier contents are kept.
            using (var transaction = connection.BeginTransaction())
            {
                using (var delete = destination.CreateCommand(connection, string.Format("DELETE FROM [{0}]", tableName), null))
                {
                    delete.Transaction = transaction;
                    delete.ExecuteNonQuery();
                }

                foreach (DataRow row in rows.Rows)
                {
                    var parameters = destination.CreateParameterCollection(
                        columns.Select((c, i) => destination.CreateParameter("@p" + i, row[c])).ToArray());
                    using (var command = destination.CreateCommand(connection, insert, parameters))
                    {
                        command.Transaction = transaction;
                        command.ExecuteNonQuery();
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Points the project's configuration at the destination database.
        /// </summary>
        public void AdjustProjectConfiguration(Project project)
        {
            // A VistaDB destination passes null, which makes the folder use its VistaDB file
            // again.
            ProjectHelper.SetSqlServerConnectionString(
                project.BaseFolderPath,
                _destination.DataQuerier.IsSqlServer ? _destination.DataQuerier.ConnectionString.ConnectionString : null);
        }

        public void Dispose()
        {
            _destination.DataQuerier?.CacheManager.InvalidateData();
        }
    }
}
