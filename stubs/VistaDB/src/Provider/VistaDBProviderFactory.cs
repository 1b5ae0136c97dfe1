// Stand-in for VistaDB.Provider.VistaDBProviderFactory: makes the provider's objects.
namespace VistaDB.Provider
{
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class VistaDBProviderFactory : DbProviderFactory
    {
        public static readonly VistaDBProviderFactory Instance = new VistaDBProviderFactory();

        public override DbConnection CreateConnection() => new VistaDBConnection();

        public override DbCommand CreateCommand() => new VistaDBCommand();

        /// <summary>
        /// Unlike VistaDB's factory, which returns a VistaDBParameter, this returns a
        /// SqliteParameter.
        /// </summary>
        public override DbParameter CreateParameter() => new SqliteParameter();

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new VistaDBConnectionStringBuilder();

        public override DbDataAdapter CreateDataAdapter() => new VistaDBDataAdapter();
    }
}
