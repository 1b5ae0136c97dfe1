// Stand-in for VistaDB.Provider.VistaDBCommand: runs VistaDB's T-SQL on SQLite, rewriting what SQLite spells otherwise.
namespace VistaDB.Provider
{
    using System.Data;
    using System.Data.Common;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public class VistaDBCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        private readonly SqliteCommand _inner = new SqliteCommand();
        private VistaDBConnection _connection;
        private string _commandText;

        public override string CommandText
        {
            get { return _commandText; }
            set
            {
                _commandText = value;
                _inner.CommandText = ToSqlite(value);
            }
        }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _inner.CommandType; }
            set { _inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (VistaDBConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbTransaction DbTransaction
        {
            get { return _inner.Transaction; }
            set { _inner.Transaction = (SqliteTransaction)value; }
        }

        /// <summary>
        /// SQLite has no TOP, GETDATE(), @@IDENTITY or IDENTITY columns; they become LIMIT, the
        /// current local time, the last inserted row ID and an autoincrementing row ID.
        /// </summary>
        private static string ToSqlite(string sql)
        {
            if (sql == null)
            {
                return null;
            }

            // Unlike VistaDB, which runs TOP itself, this stub rewrites only a TOP right after the
            // statement's opening SELECT or SELECT DISTINCT, moving the count to a LIMIT at the
            // very end. So "SELECT TOP (5) Name FROM T ORDER BY Name" becomes "SELECT Name FROM T
            // ORDER BY Name LIMIT 5", spacing aside. A TOP anywhere else reaches SQLite unchanged.
            var match = Top.Match(sql);
            if (match.Success)
            {
                sql = match.Groups[1].Value + sql.Substring(match.Length) + " LIMIT " + match.Groups[2].Value;
            }

            sql = Regex.Replace(sql, @"GETDATE\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINT(EGER)?\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s+(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"(SCOPE_IDENTITY\(\)|@@IDENTITY)", "last_insert_rowid()", RegexOptions.IgnoreCase);
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            return _inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public override void Prepare()
        {
            _inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new VistaDBDataReader(_inner.ExecuteReader(behavior));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
