/*
 * Tests TestUnitSelectionForm through its List tab and its tree of test units. Each test shows the
 * form modally, does its work in a callback that the Shown handler queues with BeginInvoke, and
 * closes the form there so ShowDialog returns to the assertion. Waiting uses waitFor, which pumps
 * messages every 20 ms for up to 300 rounds (about six seconds) and returns even if the condition
 * never holds. onFilledList combines that wait with the tab switch and hands the list chooser
 * control to each test's action.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Tests.Main.AppHost;
using SybeNix.Tests.Runtime.TestUnitsAndCases;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TestUnitSelectionFormTests
    {
        [Fact]
        public void The_list_tab_shows_the_title_of_a_test_case_found()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Password reset";
                testCase.Store();
                string title = null;

                using (var form = new TestUnitSelectionForm())
                {
                    // After all Shown handlers: the List tab fills its grid once shown; the filter box is enabled again when the rows are complete.
                    form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                    {
                        var tabs = (XtraTabControl)form.Controls.Find("tabControl", true)[0];
                        tabs.SelectedTabPage = (XtraTabPage)form.Controls.Find("testCasesListTabPage", true)[0];
                        var view = (GridView)((GridControl)form.Controls.Find("testCasesGridControl", true)[0]).MainView;
                        var filter = form.Controls.Find("filterComboBox", true)[0];
                        // The same wait as waitFor, written inline: at most 300 rounds of 20 ms,
                        // after which the title is read anyway.
                        for (var i = 0; i < 300 && (view.DataRowCount == 0 || !filter.Enabled); i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // Display text of the first row's test case title cell. An empty grid
                        // leaves the assertion to fail.
                        title = view.GetRowCellDisplayText(0, "TestCase.TitleIntelligent");
                        form.Close();
                    }));
                    form.ShowDialog();
                }

                Assert.Equal("Password reset", title);
            }
        }

        private static T find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls. Throws IndexOutOfRangeException when no control has the
            // name, and InvalidCastException when the control has another type.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static void waitFor(Func<bool> done)
        {
            // Raises no timeout error: after about six seconds the caller goes on and its
            // assertions fail instead.
            for (var i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Shows the List tab and runs act on its control once the grid is filled and the filter box is enabled again.
        private static void onFilledList(TestUnitSelectionForm form, Action<Control> act)
        {
            form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
            {
                find<XtraTabControl>(form, "tabControl").SelectedTabPage = find<XtraTabPage>(form, "testCasesListTabPage");
                // Further lookups start at the list chooser control, so names that other parts of
                // the form share resolve inside it.
                var list = find<Control>(form, "selectedTestCasesListFilterControl");
                var view = (GridView)find<GridControl>(list, "testCasesGridControl").MainView;
                var filter = find<Control>(list, "filterComboBox");
                waitFor(() => view.DataRowCount > 0 && filter.Enabled);
                act(list);
                form.Close();
            }));
            form.ShowDialog();
        }

        [Fact]
        public void Test_cases_of_two_units_added_in_the_list_stand_each_under_its_own_unit()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                TestCaseExportTests.addCase(project, "Login", "Password reset");
                TestCaseExportTests.addCase(project, "Logout", "Logout button");
                string[] units = null;

                using (var form = new TestUnitSelectionForm())
                {
                    // As when test cases are added to a test plan: no test case without its unit.
                    form.MustHaveParentTestUnitForTestCase = true;
                    onFilledList(form, list =>
                    {
                        // The tree structure is not kept, yet each chosen test case must still
                        // come with its unit.
                        find<CheckEdit>(list, "keepTreeStructureCheckEdit").Checked = false;
                        find<Button>(list, "buttonSelectAll").PerformClick();
                        find<Button>(list, "buttonSelect").PerformClick();
                        // The result's top level holds the units, and their direct children are
                        // the cases. Sorting the texts makes the comparison independent of unit
                        // order.
                        units = ((ITestSuitSelectControl)list).SelectedItems.DirectChildren
                            .Select(unit => unit.Data.TestUnit.Title + ": " + string.Join(", ", unit.DirectChildren.Select(c => c.Data.TestCase.Title)))
                            .OrderBy(text => text).ToArray();
                    });
                }

                Assert.Equal(new[] { "Login: Password reset", "Logout: Logout button" }, units);
            }
        }

        [Fact]
        public void Add_is_disabled_while_the_list_of_test_cases_is_filtered_again()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                TestCaseExportTests.addCase(project, "Login", "Password reset");
                var addEnabled = true;

                using (var form = new TestUnitSelectionForm())
                {
                    onFilledList(form, list =>
                    {
                        var filter = find<ButtonEdit>(list, "filterComboBox");
                        find<Button>(list, "buttonSelectAll").PerformClick();
                        // The Redo button starts filtering the list again, and Add is read at
                        // once, while that filter is still running.
                        filter.PerformClick(new EditorButton(ButtonPredefines.Redo));
                        addEnabled = find<Button>(list, "buttonSelect").Enabled;
                        // The filter is allowed to finish before the form closes.
                        waitFor(() => filter.Enabled);
                    });
                }

                Assert.False(addEnabled);
            }
        }

        [Fact]
        public void The_chosen_test_cases_keep_showing_the_last_filter_result_until_the_next_filter_completes()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                TestCaseExportTests.addCase(project, "Login", "Password reset");
                TestCaseExportTests.addCase(project, "Logout", "Logout button");
                // Starts at -1, so the assertion fails if the value is never read.
                var shownWhileFiltering = -1;

                using (var form = new TestUnitSelectionForm())
                {
                    onFilledList(form, list =>
                    {
                        find<Button>(list, "buttonSelectAll").PerformClick();
                        find<Button>(list, "buttonSelect").PerformClick();
                        var filter = find<ButtonEdit>(list, "filterSelectedComboBox");
                        var grid = find<GridControl>(list, "selectedTestCasesGridControl");
                        // The private timer that starts a filter after typing is fetched by
                        // reflection and stopped, so each filter is started only by the Redo
                        // click.
                        var typingTimer = (System.Windows.Forms.Timer)typeof(TestUnitSelectListChooserControl)
                            .GetField("filterSelectedStartTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                        foreach (var text in new[] { "Password", "Nothing like this" })
                        {
                            filter.Text = text;
                            typingTimer.Stop();
                            filter.PerformClick(new EditorButton(ButtonPredefines.Redo));
                            // The filter runs to its end; its result is not taken over before the UI thread handles its completion.
                            Thread.Sleep(1000);
                            // Example: of the two chosen cases, only Password reset contains
                            // "Password", so after that filter one row is expected. That row must
                            // still show while the filter for "Nothing like this" runs, and the
                            // second pass's value is the one asserted.
                            shownWhileFiltering = ((IList)grid.DataSource).Count;
                            waitFor(() => filter.Enabled);
                        }
                    });
                }

                Assert.Equal(1, shownWhileFiltering);
            }
        }

        [Fact]
        public void Select_all_in_the_tree_of_test_units_alone_allows_OK()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var okEnabled = false;

                using (var form = new TestUnitSelectionForm())
                {
                    // Test units only, as when test cases are created from requirements.
                    form.DisplayTestCases = false;
                    form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                    {
                        var tree = form.Controls.Find("selectedTestUnitsAndCasesControl", true)[0];
                        ((Button)tree.Controls.Find("buttonSelectAll", true)[0]).PerformClick();
                        // OK is read right after Select all, before any other action.
                        okEnabled = form.Controls.Find("buttonOK", true)[0].Enabled;
                        form.Close();
                    }));
                    form.ShowDialog();
                }

                Assert.True(okEnabled);
            }
        }
    }
}
