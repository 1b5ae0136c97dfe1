// Stand-in for VistaDB.Provider.VistaDBConnection: a connection to a database file, handed on to SQLite.
namespace VistaDB.Provider
{
    using System.Data;
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class VistaDBConnection : DbConnection
    {
        private string _connectionString;

        public VistaDBConnection()
        {
        }

        public VistaDBConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner { get; } = new SqliteConnection();

        public override string ConnectionString
        {
            get { return _connectionString; }
            // The getter returns the string as given. SQLite gets one rebuilt from it that carries
            // only Data Source and Pooling, so no other VistaDB key affects the connection here.
            set
            {
                _connectionString = value;
                Inner.ConnectionString = new VistaDBConnectionStringBuilder(value).ToSqliteConnectionString();
            }
        }

        public override string Database => Inner.Database;

        public override string DataSource => new VistaDBConnectionStringBuilder(_connectionString).DataSource;

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        protected override DbProviderFactory DbProviderFactory => VistaDBProviderFactory.Instance;

        public static void ClearAllPools()
        {
            SqliteConnection.ClearAllPools();
        }

        public override DataTable GetSchema(string collectionName)
        {
            return Inner.GetSchema(collectionName);
        }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new VistaDBCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
