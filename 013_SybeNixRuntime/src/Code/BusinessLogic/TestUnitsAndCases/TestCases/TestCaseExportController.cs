/*
 * Turns test cases into a flat DataTable for export. The fixed columns are built first, then each
 * case adds one or more rows, and attribute and quick columns are added the first time a row needs
 * them. A quick case with quick rows in its primary variant adds one row per quick row, and any
 * other case adds one row. Only the primary variant of each case is exported.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.Helper;

    /// <summary>
    /// Builds the table of test cases that the exports write: one row per test case (its primary
    /// variant), or one per quick row of a quick test case, all rows of a case with the same
    /// TestCase_ID. Rich texts come as HTML ("FullHtml") and as plain text ("Full"); attributes and
    /// quick cells as "Attribute_" and "Quick_" columns.
    /// </summary>
    public class TestCaseExportController
    {
        public const string AttributeColumnPrefix = "Attribute_";
        public const string QuickColumnPrefix = "Quick_";

        /// <summary>
        /// Each name here becomes two columns: name + "Full" for plain text and name + "FullHtml"
        /// for the HTML, both filled by setRichText.
        /// </summary>
        private static readonly string[] richTextColumns =
            { "TestUnit_Description", "TestCase_Description", "TestVariant_Prerequisites", "TestVariant_TestSteps", "TestVariant_ExpectedResults" };

        private readonly Project _project;

        public TestCaseExportController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// The given case, or else all cases of the unit and of the units below it (of the whole
        /// tree when the unit is null), in tree order.
        /// </summary>
        public DataTable GenerateExportDataTable(TestUnit parentTestUnit, TestCase testCase)
        {
            var table = new DataTable("TestCases");
            foreach (var name in new[] { "TestUnit_Title", "TestCase_Path", "TestCase_Title", "TestCase_ID", "TestVariant_Title", "TestVariant_UserCreated", "TestVariant_UserModified", "ReqChapter_ID" })
            {
                table.Columns.Add(name, typeof(string));
            }

            // The only non-string column, so a missing variant date is written as DBNull.
            table.Columns.Add("TestVariant_DateModified", typeof(DateTime));
            foreach (var name in richTextColumns)
            {
                table.Columns.Add(name + "Full", typeof(string));
                table.Columns.Add(name + "FullHtml", typeof(string));
            }

            // A given case takes precedence over the unit. Otherwise, a null unit means the trees
            // of all root units.
            var testCases = testCase != null ? new[] { testCase } : (parentTestUnit == null
                ? _project.TestUnitManager.GetRootTestUnits().SelectMany(deepTestCases)
                : deepTestCases(parentTestUnit)).ToArray();
            foreach (var exported in testCases)
            {
                addRows(table, exported);
            }

            return table;
        }

        private static IEnumerable<TestCase> deepTestCases(TestUnit testUnit)
        {
            // A unit's own cases come before those of its child units, depth first. A unit with
            // cases A and B and child unit U gives A, B, then U's cases.
            return testUnit.ChildTestCases.Concat(testUnit.ChildTestUnits.SelectMany(deepTestCases));
        }

        private void addRows(DataTable table, TestCase testCase)
        {
            var variant = testCase.PrimaryVariant;
            // A non-quick case, or one without a primary variant, gets an empty row list.
            var quickRows = testCase.IsQuick && variant != null ? variant.QuickRows : new TestCaseQuickRowCollection();
            // DefaultIfEmpty yields a single null for an empty list, so such a case still gets
            // exactly one row, with no quick columns. A quick case with three quick rows gives
            // three rows that share its TestCase_ID.
            foreach (var quickRow in quickRows.Cast<TestCaseQuickRow>().DefaultIfEmpty())
            {
                var row = table.NewRow();
                row["TestUnit_Title"] = testCase.TestUnit?.Title;
                row["TestCase_Path"] = testCase.VisualParentPath;
                row["TestCase_Title"] = testCase.Title;
                row["TestCase_ID"] = testCase.ID.ToString();
                // The variant's value titles joined with ", ", for example "Windows, Chrome"; null
                // when there is no primary variant.
                row["TestVariant_Title"] = variant == null ? null : string.Join(", ", variant.TestVariantValues.Select(value => value.Title));
                // The cast to object lets ?? fall back to DBNull.Value for the DateTime column.
                row["TestVariant_DateModified"] = (object)variant?.DateModified ?? DBNull.Value;
                row["TestVariant_UserCreated"] = testCase.UserCreated.NameIntelli;
                row["TestVariant_UserModified"] = testCase.UserModified.NameIntelli;
                // The first chained ReqChapter, if there is one, gives the chapter ID; other
                // chained items are ignored.
                row["ReqChapter_ID"] = ChainingManager.GetChainedItems(testCase, false, false).OfType<ReqChapter>().FirstOrDefault()?.ID.ToString();
                setRichText(row, "TestUnit_Description", testCase.TestUnit?.Description);
                setRichText(row, "TestCase_Description", testCase.Description);
                setRichText(row, "TestVariant_Prerequisites", variant?.PrerequisitesDescription);
                setRichText(row, "TestVariant_TestSteps", variant?.TestStepsDescription);
                setRichText(row, "TestVariant_ExpectedResults", variant?.ExpectedResultsDescription);

                // Each attribute owned by the case gets a column such as Attribute_Priority. Rows
                // added before that column existed hold DBNull in it.
                foreach (var attribute in _project.AttributeManager.GetAttributes(testCase))
                {
                    setValue(row, AttributeColumnPrefix + attribute.Name, attribute.Value);
                }

                if (quickRow != null)
                {
                    var fields = testCase.QuickStyle?.Fields;
                    foreach (var cell in quickRow.Cells)
                    {
                        // Cells whose field is not in the case's quick style are left out, and so
                        // are all cells when the case has no style.
                        var field = fields?.FirstOrDefault(f => f.ID == cell.QuickStyleFieldID);
                        if (field != null)
                        {
                            setValue(row, QuickColumnPrefix + field.Name, cell.ValueRaw);
                        }
                    }
                }

                table.Rows.Add(row);
            }
        }

        private static void setRichText(DataRow row, string name, string html)
        {
            // The HTML goes in unchanged, and its plain-text conversion goes beside it.
            row[name + "FullHtml"] = html;
            row[name + "Full"] = SybeNixHtmlHelper.ConvertHtmlToPlainText(html);
        }

        private static void setValue(DataRow row, string columnName, string value)
        {
            // Columns are created on first use as strings, so the table's attribute and quick
            // columns depend on the exported data. A later value for the same column name
            // overwrites the earlier one in this row.
            if (!row.Table.Columns.Contains(columnName))
            {
                row.Table.Columns.Add(columnName, typeof(string));
            }

            row[columnName] = value;
        }
    }
}
