/*
 * Follows the step results of a quick test case from the library into a test run and back out of
 * storage. A quick style gets a text field for the action and a yes/no field for the expected
 * result, and a library test case gets two step rows that fill only the action. The case is copied
 * into a planned test case of a plan, and a run filled from that plan yields one planned variant.
 * That variant's rows are turned into a DataTable, given a yes/no column and written back row by
 * row through the result storer. Reloading the variant shows the actions unchanged and a Passed or
 * Failed result for each step.
 */
using System.Data;
using System.Linq;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class QuickResultTests
    {
        [Fact]
        public void Results_given_to_the_steps_of_a_quick_test_case_in_a_run_are_stored_per_step_and_shown_again()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var style = project.QuickManager.CreateNewQuickStyle();
                style.Name = "Steps";
                style.Store();
                QuickStyleField action = null, ok = null;
                // Both fields are built in one loop in which the name picks the main type and the
                // field type; the two references are kept for the cells and for the result column
                // added later.
                foreach (var name in new[] { "Action", "OK" })
                {
                    var field = project.QuickManager.CreateNewQuickStyleField();
                    field.QuickStyle = style;
                    field.Name = name;
                    field.FieldMainType = name == "Action" ? QuickStyleFieldMainType.Internal : QuickStyleFieldMainType.ExpectedResult;
                    field.FieldType = name == "Action" ? QuickStyleFieldType.TextSingle : QuickStyleFieldType.YesNoSwitcher;
                    field.Store();
                    if (name == "Action") action = field; else ok = field;
                }

                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.IsQuick = true;
                testCase.QuickStyle = style;
                testCase.Store();
                var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                variant.TestCase = testCase;
                variant.IsPrimary = true;
                variant.Store();
                // Each step gets its own row holding one cell for the action field only; the OK
                // field has no cell in the library rows.
                foreach (var step in new[] { "Open the login page", "Type a wrong password" })
                {
                    var row = project.TestCaseManager.CreateNewTestCaseQuickRow();
                    row.Variant = variant;
                    row.Store();
                    var cell = project.TestCaseManager.CreateNewTestCaseQuickCell();
                    cell.TestCaseQuickRowID = row.ID;
                    cell.QuickStyleFieldID = action.ID;
                    cell.Value = cell.ValueRaw = step;
                    cell.Store();
                }

                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var plannedUnit = project.TestRunManager.CreateNewPlannedTestUnit();
                plannedUnit.Title = "Login";
                plannedUnit.TestPlan = plan;
                plannedUnit.Store();
                var planned = project.TestRunManager.CreateNewPlannedTestCase();
                planned.TestPlan = plan;
                planned.PlannedTestUnit = plannedUnit;
                // The test never calls Store on the planned test case itself; its title, variant
                // and quick rows come from this copy of the library case.
                PlannedTestCaseFromLibraryCloneController.CopyFromTestCaseToPlannedTestCase(testCase, planned, null);
                var run = project.TestRunManager.CreateNewTestRun();
                run.TestPlan = plan;
                // FillFromTemplate builds the run's own planned items from the plan; the Single
                // call below needs exactly one variant in the whole run, so a second copy of the
                // case would fail the test.
                run.FillFromTemplate();

                var runVariant = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single();
                // The generated table must not already hold a column named OK, because adding one
                // with that name below would throw.
                var table = new PlannedTestCasesQuickDataSourceGenerator(style, runVariant.PlannedQuickRows).Generate();
                Assert.Equal(new[] { "Open the login page", "Type a wrong password" }, table.Rows.Cast<DataRow>().Select(r => r["Action"]));

                // The extended property ties the new column to the OK style field under the
                // generator's key, so the storer can map the column's values to that field.
                table.Columns.Add(new DataColumn("OK", typeof(bool)) { ExtendedProperties = { { PlannedTestCasesQuickDataSourceGenerator.ExtendedColumnPropertyQuickStyleField, ok } } });
                table.Rows[0]["OK"] = true;
                table.Rows[1]["OK"] = false;
                // The result item is stored first and then handed to the storer together with the
                // variant.
                var item = runVariant.ResultItem;
                item.Store();
                var storer = new PlannedTestCaseResultItemQuickRowStorer(runVariant, item);
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    // Each row passes its own PlannedTestCaseQuickRow, read from the hidden
                    // column, and its index i as the position, so the stored order follows the
                    // table order.
                    storer.StoreRowToObject((PlannedTestCaseQuickRow)table.Rows[i][PlannedTestCasesQuickDataSourceGenerator.HiddenColumnName], table.Rows[i], i);
                }

                var stored = project.TestRunManager.GetPlannedTestCaseVariantByID(runVariant.ID).PlannedQuickRows;
                Assert.All(stored, row => Assert.False(row.IsEmpty));
                Assert.Equal(new[] { "Open the login page", "Type a wrong password" }, stored.Select(row => row.PlannedCells.GetCellForStyleField(action).Value));
                // The value true becomes Passed and false becomes Failed, for the two rows in
                // order.
                Assert.Equal(new[] { "Passed", "Failed" }, stored.Select(row => row.DetailResultItem.TestResult.Name));
                // The yes/no cell keeps false as the raw text False, which is the form that
                // bool.ToString produces.
                Assert.Equal("False", stored[1].DetailResultItem.Cells.GetCellForStyleField(ok).ValueRaw);
            }
        }
    }
}
