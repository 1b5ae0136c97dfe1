/*
 * Builds the tables behind a result grid. AddCumulatedRows turns each planned test case variant
 * that passes the filters into a row of CumulatedTable. It also records the row's result item,
 * variant and double-click handler in CumulatedRowInfo. FillDistinctTestResults then counts rows
 * per result into DistinctTestResultsTable. Columns of CumulatedTable are added when rows are
 * first added, and rows from several calls build up in one table, so the counts cover all of them.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// The grid of a dashboard or report: one row per planned test case variant with its result,
    /// and how often each result occurs (with its share in percent).
    /// </summary>
    public class CumulatedGrid
    {
        private const int ShortDescriptionLength = 100;
        private readonly Project _project;

        public CumulatedGrid(Project project)
        {
            _project = project;
            // The counting table's columns are fixed here, while CumulatedTable gets its columns
            // on the first AddCumulatedRows.
            DistinctTestResultsTable.Columns.Add("Result", typeof(string));
            DistinctTestResultsTable.Columns.Add("Count", typeof(int));
            DistinctTestResultsTable.Columns.Add("Percent", typeof(double));
        }

        /// <summary>
        /// Settable, so a caller may swap in another table; the next AddCumulatedRows adds whatever
        /// columns it lacks.
        /// </summary>
        public DataTable CumulatedTable { get; set; } = new DataTable("Cumulated");

        public DataTable DistinctTestResultsTable { get; } = new DataTable("DistinctTestResults");

        /// <summary>
        /// Keyed by the DataRow instance, so the result item and variant behind a row the grid
        /// shows can be found.
        /// </summary>
        public Dictionary<DataRow, RowInformation> CumulatedRowInfo { get; } = new Dictionary<DataRow, RowInformation>();

        public AdHocBusinessLogicCache AdHocCache { get; } = new AdHocBusinessLogicCache();

        /// <summary>
        /// Adds the columns of the rows (those already there stay); the test case's own texts only
        /// where asked.
        /// </summary>
        public void AddCumulatedTableColumns(bool includeTestCaseTexts = false)
        {
            var columns = new List<Tuple<string, Type>>
            {
                Tuple.Create("ResultItemID", typeof(int)),
                Tuple.Create("PlannedTestCaseVariantID", typeof(int)),
                Tuple.Create("TestCaseID", typeof(int)),
                Tuple.Create("TestCaseVariantID", typeof(int)),
                Tuple.Create("TestCase", typeof(string)),
                Tuple.Create("Path", typeof(string)),
                Tuple.Create("Environment", typeof(string)),
                Tuple.Create("Result", typeof(string)),
                Tuple.Create("ResultTextColor", typeof(string)),
                Tuple.Create("Date", typeof(DateTime)),
                Tuple.Create("Duration", typeof(TimeSpan)),
                Tuple.Create("Tester", typeof(string)),
                Tuple.Create("TesterAlt", typeof(string)),
                Tuple.Create("Description", typeof(string)),
                Tuple.Create("DescriptionFull", typeof(string)),
                Tuple.Create("BugTrackerId", typeof(string))
            };
            if (includeTestCaseTexts)
            {
                columns.Add(Tuple.Create("TestCasePrerequisites", typeof(string)));
                columns.Add(Tuple.Create("TestCaseTestSteps", typeof(string)));
                columns.Add(Tuple.Create("TestCaseExpectedResults", typeof(string)));
            }

            // Only missing columns are added. Calling this again adds nothing, and a later call
            // with includeTestCaseTexts adds just the three text columns.
            foreach (var column in columns.Where(c => !CumulatedTable.Columns.Contains(c.Item1)))
            {
                CumulatedTable.Columns.Add(column.Item1, column.Item2);
            }
        }

        public void AddCumulatedRows(EventHandler doubleClickHandler, PlannedTestCaseVariantCollection plannedTestCaseVariants,
            IVisualPathProvider pathProvider, bool fillDistinctTestResults, out TimeSpan duration, bool includeTestCaseTexts)
        {
            // Starts the clock at zero and uses no user filter and no result filter, but includes
            // the bug tracker IDs.
            duration = TimeSpan.Zero;
            AddCumulatedRows(doubleClickHandler, plannedTestCaseVariants, pathProvider, fillDistinctTestResults, ref duration, null, false, null,
                includeTestCaseTexts, true);
        }

        /// <summary>
        /// Adds one row per variant whose result item passes the filter (which gets null for a
        /// variant with no result given), and, where asked, was given by the user; each with its
        /// path below the provider, the test case's texts and the bug tracker IDs where asked.
        /// Where asked, the distinct results are counted again over all rows. The time it took
        /// is added to duration.
        /// </summary>
        public void AddCumulatedRows(EventHandler doubleClickHandler, PlannedTestCaseVariantCollection plannedTestCaseVariants,
            IVisualPathProvider pathProvider, bool fillDistinctTestResults, ref TimeSpan duration, User user, bool onlyTestedByUser,
            Func<ISimpleResultItem, bool> filter = null, bool includeTestCaseTexts = false, bool includeBugTrackerIDs = false)
        {
            var watch = Stopwatch.StartNew();
            AddCumulatedTableColumns(includeTestCaseTexts);
            // Null when there is no provider; relativePath then keeps each path whole.
            var basePath = pathProvider?.FullVisualParentPath;
            foreach (var variant in plannedTestCaseVariants)
            {
                var item = variant.ResultItem;
                // An empty item, or one with no result ID, counts as not given, so the filter sees
                // null for it.
                var given = item.IsEmpty || item.TestResultID <= 0 ? null : item;
                // && binds tighter than ||. The row is skipped when the filter rejects the item,
                // or when only the user's items are wanted and the tester's name differs, ignoring
                // case. With a null user, that comparison only matches items with no tester.
                if (filter != null && !filter(given) ||
                    onlyTestedByUser && !string.Equals(item.TestingUserSamName, user?.SamName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var testCase = variant.PlannedTestCase;
                var result = item.TestResult;
                var text = plainText(item.DescriptionRaw);
                var row = CumulatedTable.NewRow();
                row["ResultItemID"] = item.ID;
                row["PlannedTestCaseVariantID"] = variant.ID;
                row["TestCaseID"] = testCase.TestCaseID;
                row["TestCaseVariantID"] = variant.TestCaseVariantID;
                row["TestCase"] = testCase.TitleIntelligent;
                row["Path"] = relativePath(testCase.FullVisualParentPath, basePath);
                // Each link in the chain may be missing, and any gap yields an empty environment
                // name.
                row["Environment"] = item.PlannedTestCase?.TestRun?.TestEnvironment?.Name ?? string.Empty;
                row["Result"] = result.Name;
                row["ResultTextColor"] = result.TextColorInfo.ColorHtml;
                // DateTime.MinValue is written as DBNull, so the cell stays empty instead of
                // showing that date.
                row["Date"] = item.DateTested == DateTime.MinValue ? (object)DBNull.Value : item.DateTested;
                row["Duration"] = item.Duration;
                row["Tester"] = item.TestingUserSamName ?? string.Empty;
                row["TesterAlt"] = item.TestingUser?.NameIntelli ?? item.TestingUserSamName ?? string.Empty;
                // A 150-character text becomes its first 100 characters plus an ellipsis, while
                // DescriptionFull keeps all of it.
                row["Description"] = text.Length > ShortDescriptionLength ? text.Substring(0, ShortDescriptionLength) + "…" : text;
                row["DescriptionFull"] = text;
                row["BugTrackerId"] = includeBugTrackerIDs ? bugTrackerIDs(item) : string.Empty;
                if (includeTestCaseTexts)
                {
                    // The variant's own text wins when it has one; otherwise the test case's text
                    // is used.
                    row["TestCasePrerequisites"] = plainText(variantOrCase(variant.TestCasePrerequisitesDescription, testCase.TestCasePrerequisitesDescription));
                    row["TestCaseTestSteps"] = plainText(variantOrCase(variant.TestCaseTestStepsDescription, testCase.TestCaseTestStepsDescription));
                    row["TestCaseExpectedResults"] = plainText(variantOrCase(variant.TestCaseExpectedResultsDescription, testCase.TestCaseExpectedResultsDescription));
                }

                CumulatedTable.Rows.Add(row);
                CumulatedRowInfo[row] = new RowInformation(item, variant, doubleClickHandler);
            }

            if (fillDistinctTestResults)
            {
                FillDistinctTestResults();
            }

            // Adds to the caller's running total, so several calls can be timed together.
            duration += watch.Elapsed;
        }

        /// <summary>
        /// Counts the rows per result, in the order of the project's results.
        /// </summary>
        public void FillDistinctTestResults()
        {
            DistinctTestResultsTable.Rows.Clear();
            // The counts cover every row in the table, including rows from earlier calls.
            var rows = CumulatedTable.Rows.Cast<DataRow>().ToList();
            var order = _project.TestResultManager.GetAllTestResults().Select(r => r.Name).ToList();
            // Groups keep the order in which each result first appears. OrderBy is stable and puts
            // result names the project doesn't list after all listed ones, in that same order.
            // E.g. three Passed rows and one Failed row give Passed 3 75.0 and Failed 1 25.0,
            // ordered as the project lists them. With no rows there is no group, so the division
            // never sees zero.
            foreach (var group in rows.GroupBy(r => DBHelper.ReadFieldString(r["Result"]))
                         .OrderBy(g => order.Contains(g.Key) ? order.IndexOf(g.Key) : order.Count))
            {
                DistinctTestResultsTable.Rows.Add(group.Key, group.Count(), 100.0 * group.Count() / rows.Count);
            }
        }

        private string bugTrackerIDs(PlannedTestCaseResultItem item)
        {
            // An empty item yields an empty string without querying.
            if (item.IsEmpty)
            {
                return string.Empty;
            }

            // Runs one query for each row that asks for bug tracker IDs.
            var querier = _project.DataQuerier;
            var table = querier.ExecuteTable(
                "SELECT [IssueID], [AlternativeIssueID] FROM [BugTrackerItems] WHERE [PlannedTestCaseResultItemID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", item.ID)));
            // Each issue shows its alternative ID when set, else its numeric IssueID, and all are
            // joined with ", ", e.g. "42, ABC-7".
            return string.Join(", ", table.Rows.Cast<DataRow>().Select(r =>
            {
                var alternative = DBHelper.ReadFieldString(r["AlternativeIssueID"]);
                return string.IsNullOrEmpty(alternative) ? DBHelper.ReadFieldInteger(r["IssueID"]).ToString() : alternative;
            }));
        }

        private static string relativePath(string path, string basePath)
        {
            // E.g. base "Plan / Unit" and path "Plan / Unit / Sub / Case" give "Sub / Case"; the 3
            // skips the " / " joint. A path equal to the base, or under another base, stays whole.
            return !string.IsNullOrEmpty(basePath) && path.StartsWith(basePath + " / ", StringComparison.Ordinal)
                ? path.Substring(basePath.Length + 3)
                : path;
        }

        private static string variantOrCase(string variantText, string testCaseText)
        {
            return string.IsNullOrEmpty(variantText) ? testCaseText : variantText;
        }

        private static string plainText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }

            // Line-ending tags become newlines before all other tags are stripped and entities
            // decoded. So "<p>a</p><p>b&amp;c</p>" ends as "a", a newline, then "b&c".
            var text = Regex.Replace(html, @"<(br|/p|/div|/li)\s*/?>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim();
        }
    }
}
