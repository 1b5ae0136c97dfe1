namespace SybeNix.ReportRuntime.Code
{
    using System;
    using System.Data;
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
