/*
 * Reads the SQL script embedded in the assembly, splits it with regular expressions into tables,
 * their column definitions and their INSERT rows, and uses that to bring an existing database up
 * to the script. UpgradeStatements compares the parsed tables with the tables and columns the
 * database has. It yields a CREATE batch for each missing table and an ALTER TABLE for each
 * missing column. Upgrade runs those statements, while NeedsUpgrade only asks whether there is at
 * least one.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using SybeNix.Runtime.Code.BusinessLogic.Base;

    /// <summary>
    /// The tables of a project's database as Schema.sql makes them: CREATE TABLE statements, each
    /// followed by the INSERT statements that fill it.
    /// </summary>
    internal static class ProjectSchema
    {
        private const string ResourceName = "SybeNix.Runtime.Code.BusinessLogic.Projects.Schema.sql";
        /// <summary>
        /// Multiline lets ^ match at each line start and Singleline lets the body span lines, so a
        /// table ends at the first "\n);". For example, "CREATE TABLE [Users] (\n [ID] INT,\n
        /// [Name] NVARCHAR(255) NULL\n);" gives group 1 "Users" and the column lines as group 2.
        /// </summary>
        private static readonly Regex CreateTable = new Regex(@"^CREATE TABLE \[(\w+)\] \((.*?)\n\);", RegexOptions.Singleline | RegexOptions.Multiline);
        /// <summary>
        /// Matches lines that start with a bracketed name, so "  [Name] NVARCHAR(255) NULL," gives
        /// Name and "NVARCHAR(255) NULL" with the trailing comma dropped. Lines in the body that
        /// don't start with "[" are not taken as columns.
        /// </summary>
        private static readonly Regex Column = new Regex(@"^\s*\[(\w+)\]\s+(.*?),?\s*$", RegexOptions.Multiline);
        /// <summary>
        /// Without Singleline, ".*?" cannot cross a line break, so each INSERT must sit on one line
        /// that ends with ";".
        /// </summary>
        private static readonly Regex Insert = new Regex(@"^INSERT INTO \[(\w+)\].*?;\s*$", RegexOptions.Multiline);

        public static string Script
        {
            get
            {
                // If the resource is missing the stream is null and the StreamReader constructor
                // throws.
                using (var stream = typeof(ProjectSchema).Assembly.GetManifestResourceStream(ResourceName))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static IEnumerable<Table> Tables
        {
            get
            {
                var script = Script;
                // The Select is deferred, so every enumeration of Tables builds new Table objects.
                // For every table the whole script is scanned again for INSERTs, which keep their
                // script order. ToDictionary throws if a table lists the same column name twice.
                return CreateTable.Matches(script).Cast<Match>().Select(table => new Table(
                    table.Groups[1].Value,
                    table.Value,
                    Column.Matches(table.Groups[2].Value).Cast<Match>().ToDictionary(c => c.Groups[1].Value, c => c.Groups[2].Value),
                    Insert.Matches(script).Cast<Match>().Where(i => i.Groups[1].Value == table.Groups[1].Value).Select(i => i.Value).ToArray()));
            }
        }

        public static List<string> GetTableNames(IDbConnection connection)
        {
            // The cast throws for a connection that is not a DbConnection. Names come from the
            // TABLE_NAME column of the "Tables" schema collection.
            return ((System.Data.Common.DbConnection)connection).GetSchema("Tables").Rows.Cast<DataRow>()
                .Select(row => (string)row["TABLE_NAME"]).ToList();
        }

        /// <summary>
        /// Adds to a database made by an earlier script the tables (with their rows) and the
        /// columns it lacks.
        /// </summary>
        public static void Upgrade(DataQuerier querier)
        {
            // ToList finishes the whole comparison before the first statement runs, so every
            // statement is computed from the database as it was before the upgrade.
            foreach (var statement in UpgradeStatements(querier).ToList())
            {
                querier.ExecuteNonQuery(statement);
            }
        }

        /// <summary>
        /// Any stops at the first statement, but it still opens a connection and may query several
        /// existing tables first.
        /// </summary>
        public static bool NeedsUpgrade(DataQuerier querier) => UpgradeStatements(querier).Any();

        private static IEnumerable<string> UpgradeStatements(DataQuerier querier)
        {
            List<string> existing;
            // The connection is used only to list table names and is closed before the per-table
            // column queries.
            using (var connection = querier.OpenConnection())
            {
                existing = GetTableNames(connection);
            }

            foreach (var table in Tables)
            {
                // Table names are compared case-insensitively, so "users" in the database counts
                // as the script's "Users".
                if (!existing.Contains(table.Name, StringComparer.OrdinalIgnoreCase))
                {
                    // The CREATE text and the table's INSERTs are joined with no separator into a
                    // single statement, each part ending in ";", so a new table is created and
                    // filled in one call.
                    yield return table.CreateStatement + string.Concat(table.InsertStatements);
                    continue;
                }

                // "WHERE 1=0" returns no rows, only the table's current columns.
                var columns = querier.ExecuteTable(string.Format("SELECT * FROM [{0}] WHERE 1=0", table.Name)).Columns;
                foreach (var column in table.Columns.Where(c => !columns.Contains(c.Key)))
                {
                    // Uses the script's definition verbatim, e.g. "ALTER TABLE [Users] ADD [Name]
                    // NVARCHAR(255) NULL".
                    yield return string.Format("ALTER TABLE [{0}] ADD [{1}] {2}", table.Name, column.Key, column.Value);
                }
            }
        }

        public class Table
        {
            public Table(string name, string createStatement, Dictionary<string, string> columns, string[] insertStatements)
            {
                Name = name;
                CreateStatement = createStatement;
                Columns = columns;
                InsertStatements = insertStatements;
            }

            public string Name { get; }

            /// <summary>
            /// The full matched text, from "CREATE TABLE" through the closing ");".
            /// </summary>
            public string CreateStatement { get; }

            /// <summary>
            /// Each column's name and its definition, e.g. "NVARCHAR(255) NULL".
            /// </summary>
            public Dictionary<string, string> Columns { get; }

            public string[] InsertStatements { get; }
        }
    }
}
