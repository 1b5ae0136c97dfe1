/*
 * Types two steps into the new-item row of a test case's quick grid and checks that they become
 * two stored quick rows. The test case uses the unit's effective default quick style and gets a
 * primary variant from the default variant preset before the control is initialized with it. Each
 * edit adds a row, so after two steps the grid has two data rows plus the new-item row.
 * FillControlsToItem moves the grid content into the test case, Store writes it, and the stored
 * rows are then read back by ID.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using SybeNix.Main.TestUnitsAndCases.TestCasesQuick;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class QuickGridNewRowTests
    {
        [Fact]
        public void Steps_typed_into_the_new_item_row_of_the_quick_grid_are_stored_as_the_steps_of_a_new_test_case()
        {
            using (var folder = new ProjectFolder())
            using (var form = new Form())
            using (var control = new TestCaseQuickRawGridControl { Dock = DockStyle.Fill })
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Locked account";
                testCase.IsQuick = true;
                testCase.QuickStyle = ((IQuickStyleDefaultAware)unit).EffectiveDefaultQuickStyleForNewTestCases;
                TestCaseController.EnsurePrimaryVariant(testCase, unit.EffectiveDefaultTestVariantPreset);

                control.Initialize(testCase, testCase.PrimaryVariant);
                control.FillItemToControls();
                form.Controls.Add(control);
                form.Show();
                var grid = control.Controls.OfType<GridControl>().Single();
                foreach (var step in new[] { "Type a wrong password three times", "See the account locked message" })
                {
                    // The last row is always the new-item row, so each step is typed there and a
                    // fresh new-item row appears below it.
                    grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = step;
                    grid.EndEdit();
                }
                control.FillControlsToItem();
                testCase.Store();

                Assert.Equal(3, grid.RowCount);
                Assert.Equal("Type a wrong password three times", grid.Rows[0].Cells[0].Value);
                var stored = project.TestCaseManager.GetTestCaseByID(testCase.ID).PrimaryVariant.QuickRows;
                // Rows are compared in OrderPosition order, and each must hold exactly one cell
                // whose raw value is the typed step.
                Assert.Equal(new[] { "Type a wrong password three times", "See the account locked message" }, stored.OrderBy(r => r.OrderPosition).Select(r => r.Cells.Single().ValueRaw));
            }
        }
    }
}
