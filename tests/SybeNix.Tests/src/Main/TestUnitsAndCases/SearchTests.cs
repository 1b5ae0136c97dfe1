/*
 * Tests the test case search. One unit holds three stored cases, and
 * SearchForTestCasesController.PerformSearch runs over them. The test compares the returned
 * DataTable's Title and Path columns with the cases whose title holds the search text.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using SybeNix.Main.Search.ForTestCases;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class SearchTests
    {
        [Fact]
        public void The_test_case_search_lists_the_cases_whose_title_holds_the_text_with_their_path()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                // "Logout" does not contain "password", so it is the one case the search below has
                // to leave out.
                foreach (var title in new[] { "Wrong password", "Password_reset", "Logout" })
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                }

                // Only a worker object is passed to PerformSearch. The worker is never started or
                // cancelled here.
                var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                // The lower-case text "password" finds "Wrong password" and "Password_reset", so
                // the match ignores case. The titles are sorted before comparing because the row
                // order is not fixed.
                var table = new SearchForTestCasesController().PerformSearch(worker, new SearchForTestCasesInfo { SearchFor = "password" }, project, 100);
                Assert.Equal(new[] { "Password_reset", "Wrong password" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Title"]).OrderBy(t => t));
                // Both hits belong to the unit titled "Login", so every row's Path column holds
                // just that title.
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("Login", r["Path"]));

                // If "_" matched any single character, "s_w" would match the "ssw" inside
                // "password" in two titles. The empty result shows the underscore is matched as
                // itself.
                Assert.Empty(new SearchForTestCasesController().PerformSearch(worker, new SearchForTestCasesInfo { SearchFor = "s_w" }, project, 100).Rows);
            }
        }
    }
}
