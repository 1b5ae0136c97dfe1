/*
 * Covers the round trip between the quick rows of a test case variant and the DataTable that the
 * quick grid edits. TestCasesQuickDataSourceGenerator turns the style's fields and the variant's
 * rows into a table with a hidden column that holds each row object. TestCaseQuickRowStorer writes
 * a table row back: a null row object makes a new quick row, a given one is updated, and the index
 * sets the position. The first test also checks that deleting the test case removes its quick
 * cells from the database. The second checks that a new project provides a style named Default
 * with a Step column.
 */
using System.Data;
using System.Linq;
using SybeNix.Main.TestUnitsAndCases.TestCasesQuick;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class QuickGridTests
    {
        [Fact]
        public void Rows_edited_in_the_quick_grid_are_stored_with_their_cells_and_shown_again()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var style = project.QuickManager.CreateNewQuickStyle();
                style.Name = "Steps";
                style.Store();
                foreach (var name in new[] { "Action", "Expected" })
                {
                    var field = project.QuickManager.CreateNewQuickStyleField();
                    field.QuickStyle = style;
                    field.Name = name;
                    // Only Action is a Step_Input field; Expected is an ExpectedResult field and,
                    // as the next assertion shows, gets no column in the library table.
                    field.FieldMainType = name == "Action" ? QuickStyleFieldMainType.Step_Input : QuickStyleFieldMainType.ExpectedResult;
                    field.Store();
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

                var table = new TestCasesQuickDataSourceGenerator(testCase.QuickStyle, variant.QuickRows).Generate();
                // The library table holds only a column for the input field and the hidden object
                // column, in that order.
                Assert.Equal(new[] { "Action", TestCasesQuickDataSourceGenerator.HiddenColumnName }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                var storer = new TestCaseQuickRowStorer(variant);
                foreach (var action in new[] { "Open the login page", "Type a wrong password" })
                {
                    var row = table.NewRow();
                    row["Action"] = action;
                    table.Rows.Add(row);
                }

                // Rows are stored crosswise, table row 1 at position 0 and row 0 at position 1, so
                // the regenerated table must show them swapped.
                storer.StoreRowToObject(null, table.Rows[1], 0);
                storer.StoreRowToObject(null, table.Rows[0], 1);

                var shown = new TestCasesQuickDataSourceGenerator(testCase.QuickStyle, variant.QuickRows).Generate();
                Assert.Equal(new[] { "Type a wrong password", "Open the login page" }, shown.Rows.Cast<DataRow>().Select(r => r["Action"]));

                // The hidden column yields the stored row object behind the first shown row, and
                // passing it tells the storer to update that row rather than create a new one.
                var first = (SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseQuickRow)shown.Rows[0][TestCasesQuickDataSourceGenerator.HiddenColumnName];
                shown.Rows[0]["Action"] = "Type a wrong password twice";
                storer.StoreRowToObject(first, shown.Rows[0], 0);
                // Single shows that the update left exactly one cell in the row and replaced its
                // value.
                Assert.Equal("Type a wrong password twice", variant.QuickRows.First().Cells.Single().ValueRaw);

                testCase.Delete();
                // Any quick cell left in the table fails this check, since the project holds no
                // other quick test case.
                Assert.Empty(project.DataQuerier.ExecuteTable("SELECT * FROM [TestCaseQuickCells]").Rows);
            }
        }

        [Fact]
        public void A_new_project_makes_quick_test_cases_with_its_default_quick_style()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Sign in";
                testCase.IsQuick = true;
                // The style comes from the unit through IQuickStyleDefaultAware, and a new project
                // is expected to provide one named Default.
                testCase.QuickStyle = ((IQuickStyleDefaultAware)unit).EffectiveDefaultQuickStyleForNewTestCases;
                TestCaseController.CreateDefaultVariants(testCase, unit.EffectiveDefaultTestVariantPreset);
                testCase.Store();

                Assert.Equal("Default", testCase.QuickStyle.Name);
                var table = new TestCasesQuickDataSourceGenerator(testCase.QuickStyle, testCase.PrimaryVariant.QuickRows).Generate();
                var row = table.NewRow();
                // Step is the column the default style is expected to produce; if it were missing,
                // the DataRow indexer would throw.
                row["Step"] = "Type name and password";
                table.Rows.Add(row);
                // A null row object makes the storer create a new quick row at position 0 of the
                // primary variant.
                new TestCaseQuickRowStorer(testCase.PrimaryVariant).StoreRowToObject(null, row, 0);

                var stored = project.TestCaseManager.GetTestCaseByID(testCase.ID);
                Assert.Equal("Default", stored.QuickStyle.Name);
                Assert.Equal("Type name and password", stored.PrimaryVariant.QuickRows.Single().Cells.Single().ValueRaw);
            }
        }
    }
}
