/*
 * Checks the left tree rows. Rows for a requirement chapter, a planned test unit and a planned
 * test case must show their titles. Test unit rows must sort by order position and not by title. A
 * private static method must map each DashboardUsage value either to FullTestRunDashboard or to no
 * dashboard. The first two tests build stored objects in a ProjectFolder and wrap them in tree
 * item holders. The last test reaches the private method through reflection.
 */
using System.Reflection;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.RightArea.Dashboard.Instances;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Xunit;

namespace SybeNix.Tests.Runtime.Tree
{
    public class TreeRowTests
    {
        [Fact]
        public void The_rows_of_requirement_chapters_and_planned_test_units_and_cases_show_their_titles()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Title = "Specs";
                document.Store();
                var chapter = project.RequirementsManager.CreateNewReqChapter();
                chapter.Document = document;
                chapter.Title = "Login";
                chapter.Store();
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                unit.Title = "Accounts";
                unit.TestPlan = plan;
                unit.Store();
                var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                testCase.TestCaseTitle = "Log in";
                testCase.PlannedTestUnit = unit;
                testCase.Store();

                // A context built from null is enough, because reading Text is expected to need
                // only the item. For the planned case, the text comes from TestCaseTitle.
                var context = new TreeItemHolderContext(null);
                Assert.Equal("Login", new ReqChapterTreeItemHolder(context) { Item = chapter }.Text);
                Assert.Equal("Accounts", new PlannedTestUnitTreeItemHolder(context) { Item = unit }.Text);
                Assert.Equal("Log in", new PlannedTestCaseTreeItemHolder(context) { Item = testCase }.Text);
            }
        }

        [Fact]
        public void Test_units_moved_up_or_down_sort_by_their_order_positions_not_by_their_titles()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Each row gets its own new context around a freshly stored unit.
                TestUnitTreeItemHolder row(string title, int orderPosition)
                {
                    var unit = project.TestUnitManager.CreateNewTestUnit();
                    unit.Title = title;
                    unit.OrderPosition = orderPosition;
                    unit.Store();
                    return new TestUnitTreeItemHolder(new TreeItemHolderContext(null)) { Item = unit };
                }

                var b = row("B", 0);
                var a1 = row("A1", 1);
                // "A1" comes before "B" by title, but B has position 0, so B must sort first.
                // Swapping the arguments must flip the sign of the result.
                Assert.True(b.PerformSortComparison(b, a1) < 0);
                Assert.True(b.PerformSortComparison(a1, b) > 0);
            }
        }

        [Fact]
        public void The_dashboard_usages_the_tree_rows_return_select_a_dashboard()
        {
            // The method is found by name with NonPublic and Static flags. If the name does not
            // match, GetMethod returns null and the Invoke calls below throw.
            var getDashboardType = typeof(TreeItemHolderBase).GetMethod("GetDashboardType", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (var shown in new[] { DashboardUsage.CumulativeResults, DashboardUsage.Grid, DashboardUsage.Global, DashboardUsage.ShowDashboardAndData })
            {
                Assert.Equal(typeof(FullTestRunDashboard), getDashboardType.Invoke(null, new object[] { shown }));
            }

            // These four usages are expected to give no dashboard type at all.
            foreach (var hidden in new[] { DashboardUsage.NoUsage, DashboardUsage.DisableDashboard, DashboardUsage.No, DashboardUsage.DontShowDashboard })
            {
                Assert.Null(getDashboardType.Invoke(null, new object[] { hidden }));
            }
        }
    }
}
