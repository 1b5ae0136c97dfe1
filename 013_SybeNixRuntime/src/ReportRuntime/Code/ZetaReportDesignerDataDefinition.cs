namespace SybeNix.ReportRuntime.Code
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using VistaDB.Provider;

    /// <summary>
    /// The data of a designed report: the database it reads (a project's VistaDB file or an SQL
    /// Server database, by connection string) and who may run it.
    /// </summary>
    public class ZetaReportDesignerDataDefinition
    {
        public string ConnectionString { get; set; }

        public string ConnectionName { get; set; }

        public ReportPermissions ReportPermissions { get; } = new ReportPermissions();

        public List<ZetaReportDesignerQueryDefinition> Queries { get; } = new List<ZetaReportDesignerQueryDefinition>();

        public List<ZetaReportDesignerRelationDefinition> Relations { get; } = new List<ZetaReportDesignerRelationDefinition>();

        /// <summary>
        /// The names of the PreCalculationAreas flags, as Enum.ToString writes them.
        /// </summary>
        public string PreCalculationAreas { get; set; }

        public bool ShowReportParametersInputUI { get; set; }

        /// <summary>
        /// The name shown for a connection: the project folder of a VistaDB file, else the
        /// database and server of the string (or the string itself).
        /// </summary>
        public static string GetConnectionName(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Func<string[], string> value = keys => keys.Where(builder.ContainsKey).Select(key => Convert.ToString(builder[key])).FirstOrDefault();
            var dataSource = value(new[] { "Data Source", "Server", "Address" });
            var database = value(new[] { "Initial Catalog", "Database" });

            if (dataSource != null && dataSource.EndsWith(Project.FixVistaDBFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                return Path.GetFileName(Path.GetDirectoryName(dataSource));
            }

            return database != null ? string.Format("{0} ({1})", database, dataSource) : dataSource ?? connectionString;
        }

        public string[] GetTableNames()
        {
            using (var connection = createQuerier().OpenConnection())
            {
                return connection.GetSchema("Tables").Rows.Cast<DataRow>()
                    .Where(row => !row.Table.Columns.Contains("TABLE_TYPE") || !Convert.ToString(row["TABLE_TYPE"]).StartsWith("SYSTEM", StringComparison.OrdinalIgnoreCase))
                    .Select(row => Convert.ToString(row["TABLE_NAME"]))
                    .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                    .ToArray();
            }
        }

        public DataColumn[] GetQueryColumns(string sql)
        {
            return ExecuteQuery(sql).Columns.Cast<DataColumn>().ToArray();
        }

        public DataTable ExecuteQuery(string sql)
        {
            return createQuerier().ExecuteTable(sql);
        }

        private DataQuerier createQuerier()
        {
            var dataSource = new VistaDBConnectionStringBuilder(ConnectionString).DataSource;
            return dataSource != null && dataSource.EndsWith(Project.FixVistaDBFileExtension, StringComparison.OrdinalIgnoreCase)
                ? new DataQuerier(VistaDBProviderFactory.Instance, ConnectionString)
                : DataQuerier.ForSqlServer(ConnectionString);
        }
    }
}
