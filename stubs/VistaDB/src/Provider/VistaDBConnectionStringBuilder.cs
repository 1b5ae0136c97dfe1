// Stand-in for VistaDB.Provider.VistaDBConnectionStringBuilder: VistaDB's keys, turned into SQLite's.
namespace VistaDB.Provider
{
    using System;
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class VistaDBConnectionStringBuilder : DbConnectionStringBuilder
    {
        public VistaDBConnectionStringBuilder()
        {
        }

        public VistaDBConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { return TryGetValue("Data Source", out var value) ? (string)value : null; }
            set { this["Data Source"] = value; }
        }

        public VistaDBDatabaseOpenMode OpenMode
        {
            get
            {
                return TryGetValue("Open Mode", out var value)
                    ? (VistaDBDatabaseOpenMode)Enum.Parse(typeof(VistaDBDatabaseOpenMode), value.ToString(), true)
                    : VistaDBDatabaseOpenMode.NonexclusiveReadWrite;
            }
            set { this["Open Mode"] = value.ToString(); }
        }

        public bool Pooling
        {
            get { return TryGetValue("Pooling", out var value) && Convert.ToBoolean(value); }
            set { this["Pooling"] = value; }
        }

        internal string ToSqliteConnectionString()
        {
            // Unlike VistaDB, which honours Open Mode, this drops it, so a read-only or exclusive
            // mode is not enforced.
            return new SqliteConnectionStringBuilder
            {
                DataSource = DataSource,
                Pooling = Pooling,
                DateTimeFormat = SQLiteDateFormats.ISO8601,
                ["Default Timeout"] = 30
            }.ConnectionString;
        }
    }
}
