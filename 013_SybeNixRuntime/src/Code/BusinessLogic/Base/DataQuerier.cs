namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    using System.Data.Common;
    using System.Data.SqlClient;
    using Ralvenor.VoyagerLibrary.Data.Base;
    using VistaDB;
    using VistaDB.Provider;

    /// <summary>
    /// The data access of one project: its VistaDB file or its SQL Server database. All SQL goes
    /// through here, values always as parameters.
    /// </summary>
    public class DataQuerier : AdoNetBaseQuerier
    {
        public DataQuerier(DbProviderFactory factory, string connectionString)
            : base(factory, connectionString)
        {
        }

        public bool IsVistaDB => Factory is VistaDBProviderFactory;

        public bool IsSqlServer => Factory is SqlClientFactory;

        public static DataQuerier ForVistaDBFile(string filePath)
        {
            return new DataQuerier(
                VistaDBProviderFactory.Instance,
                new VistaDBConnectionStringBuilder
                {
                    DataSource = filePath,
                    OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite,
                    Pooling = true
                }.ConnectionString);
        }

        public static DataQuerier ForSqlServer(string connectionString)
        {
            return new DataQuerier(SqlClientFactory.Instance, connectionString);
        }
    }
}
