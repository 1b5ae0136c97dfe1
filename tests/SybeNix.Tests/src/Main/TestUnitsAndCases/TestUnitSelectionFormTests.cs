/*
 * Drives TestUnitSelectionForm as a modal dialog. A Shown handler queues its work with
 * BeginInvoke, pokes at controls found by name, stores what it reads in a local variable, and
 * closes the form. The assertions run only after ShowDialog returns. One test waits for the List
 * tab to show a stored test case. The other turns test cases off and checks that "Select all" in
 * the tree alone enables OK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Tests.Main.AppHost;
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
                // The auto-login user from the settings becomes the current user before the form
                // is opened.
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Password reset";
                testCase.Store();
                // Set inside the queued callback. It is read only after ShowDialog returns, so it
                // stays null if the callback never ran.
                string title = null;

                using (var form = new TestUnitSelectionForm())
                {
                    // After all Shown handlers: the List tab fills its grid once shown; the filter box is enabled again when the rows are complete.
                    form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                    {
                        // Find with true searches all nested controls. Indexing [0] throws if no
                        // control has that name.
                        var tabs = (XtraTabControl)form.Controls.Find("tabControl", true)[0];
                        tabs.SelectedTabPage = (XtraTabPage)form.Controls.Find("testCasesListTabPage", true)[0];
                        var view = (GridView)((GridControl)form.Controls.Find("testCasesGridControl", true)[0]).MainView;
                        var filter = form.Controls.Find("filterComboBox", true)[0];
                        // Pumps messages for at most 300 × 20 ms, about six seconds. The loop
                        // stops once the grid has rows and the filter box is enabled again.
                        // DoEvents is needed because this code runs on the UI thread, where the
                        // grid's loading also has to run.
                        for (var i = 0; i < 300 && (view.DataRowCount == 0 || !filter.Enabled); i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // Reads the display text of the first grid row in the
                        // TestCase.TitleIntelligent column. Only one case exists, so row 0 is it.
                        title = view.GetRowCellDisplayText(0, "TestCase.TitleIntelligent");
                        form.Close();
                    }));
                    // Blocks until one of the Close calls in the callback ends the dialog.
                    form.ShowDialog();
                }

                Assert.Equal("Password reset", title);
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
                        // OK's Enabled state is read right after the click, before the form
                        // closes.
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
