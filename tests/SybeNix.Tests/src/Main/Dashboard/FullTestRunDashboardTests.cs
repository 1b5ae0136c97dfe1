using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Main.RightArea.Dashboard.Instances;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Tests.Main.AppHost;
using SybeNix.Tests.Reports;
using Xunit;

namespace SybeNix.Tests.Main.Dashboard
{
    /// <summary>
    /// Builds a finished test run with one passed and one failed test case, fills the cumulated
    /// results grid for its plan and shows a FullTestRunDashboard in a modal form. The Shown
    /// handler right-clicks grid rows by calling the grid's protected mouse handlers through
    /// reflection, then reads the popup menu's private ContextMenuStrip and records each entry's
    /// text, marking disabled ones as greyed. Open on the Passed row must open that row's result
    /// form, which a timer reads and closes. With test run children hidden in the tree, Locate on
    /// the Failed row is greyed. All assertions run after ShowDialog returns.
    /// </summary>
    public class FullTestRunDashboardTests
    {
        [Fact]
        public void A_right_click_on_a_result_row_offers_Open_which_opens_that_rows_result_and_Locate_only_when_runs_show_their_children()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                // The run's second test case failed; its first one passes.
                var run = BuiltInReportsTests.makeRun(project);
                var plan = run.TestPlan;
                // Picks the variant by its title. Single requires exactly one match.
                var passed = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation())
                    .Single(v => v.PlannedTestCase.TestCaseTitle == "Log in with a valid password").ResultItem;
                passed.TestResult = project.TestResultManager.GetTestResultByName("Passed");
                passed.Store();
                run.State = TestRunState.Finished;
                run.Store();

                var info = new DashboardFillInformation(project) { ObjectToDisplay = plan };
                // Fills the grid data in info for the plan; the out value is not needed.
                new CumulatedGridFillerTestPlan().Fill(DashboardUsage.CumulativeResults, DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, info.Grid, plan, out _);
                string opened = null;
                var shown = new System.Collections.Generic.List<string>();

                using (var form = new Form { Width = 1200, Height = 800 })
                using (var dashboard = new FullTestRunDashboard { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(dashboard);
                    // The work runs in Shown, once the form is displayed, and inside ShowDialog's
                    // message loop.
                    form.Shown += (s, e) =>
                    {
                        dashboard.Refill(form, info);
                        var grid = (GridControl)dashboard.Controls.Find("cumulatedTestResultsGridControl", true)[0];
                        var view = (GridView)grid.MainView;
                        var menu = (PopupMenu)typeof(FullTestRunDashboard).GetField("cumulatedTestResultGridPopupMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dashboard);
                        ToolStripItem[] rightClick(string result)
                        {
                            // Finds the one row whose displayed Result matches. It fails if none
                            // or several rows match.
                            var row = Enumerable.Range(0, view.DataRowCount).Single(i => view.GetRowCellDisplayText(i, "Result") == result);
                            var cell = grid.GetCellDisplayRectangle(0, row, false);
                            // Aims 5 px in from the cell's left edge and at its vertical middle.
                            var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
                            // OnMouseDown and then OnMouseUp are protected on Control, so they are
                            // called through reflection with the same right click.
                            foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
                                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                            var strip = (ContextMenuStrip)typeof(PopupMenu).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
                            var entries = strip.Items.Cast<ToolStripItem>().ToArray();
                            // Keeps one line per right click, for example "Open, Locate in tree
                            // (greyed)".
                            shown.Add(string.Join(", ", entries.Select(i => i.Text + (i.Enabled ? "" : " (greyed)"))));
                            return entries;
                        }

                        // The open result form is read and closed from the message loop it runs in.
                        var timer = new Timer { Interval = 50 };
                        timer.Tick += (t, a) =>
                        {
                            // Keeps polling every 50 ms until a result item form is open.
                            var resultForm = Application.OpenForms.OfType<PlannedTestCaseResultItemEditForm>().FirstOrDefault();
                            if (resultForm == null) return;
                            // Stops the timer first, so a later tick cannot read or close the form
                            // a second time.
                            timer.Stop();
                            opened = resultForm.PlannedTestCaseResultItem.TestResult.Name;
                            resultForm.Close();
                        };
                        timer.Start();
                        rightClick("Passed").First(i => i.Text == "Open").PerformClick();
                        // PerformClick has returned once the result form was closed, so the timer
                        // is no longer needed.
                        timer.Dispose();
                        menu.HidePopup();

                        // Hides test run children in the tree before the second right click;
                        // Locate in tree is expected to be greyed after this.
                        project.Settings.CurrentUser.ProjectSettings.TreeShowTestRunChildren = false;
                        rightClick("Failed");
                        menu.HidePopup();
                        // Closing the form ends ShowDialog so the assertions can run.
                        form.Close();
                    };
                    form.ShowDialog();
                }

                // One line per right click in order: Passed, then Failed with Locate disabled.
                Assert.Equal(new[] { "Open, Locate in tree", "Open, Locate in tree (greyed)" }, shown);
                Assert.Equal("Passed", opened);
            }
        }
    }
}
