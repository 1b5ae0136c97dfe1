namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Fills a test case from one row of a table that TestCaseExportController made: title,
    /// description, the primary variant's texts and the case's attributes.
    /// </summary>
    public class TestCaseImportController
    {
        private readonly Project _project;

        public TestCaseImportController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Rich texts are taken as HTML where the table has them so, else as plain text. A case
        /// with attributes to set is stored first, so they have an object to belong to.
        /// </summary>
        public void GenerateTestCaseFromImportDataRow(TestCase testCase, DataRow row)
        {
            testCase.Title = read(row, "TestCase_Title");
            testCase.Description = readRichText(row, "TestCase_Description");

            var variant = testCase.PrimaryVariant;
            if (variant != null)
            {
                variant.PrerequisitesDescription = readRichText(row, "TestVariant_Prerequisites");
                variant.TestStepsDescription = readRichText(row, "TestVariant_TestSteps");
                variant.ExpectedResultsDescription = readRichText(row, "TestVariant_ExpectedResults");
            }

            var attributeColumns = row.Table.Columns.Cast<DataColumn>()
                .Where(column => column.ColumnName.StartsWith(TestCaseExportController.AttributeColumnPrefix) && !string.IsNullOrEmpty(read(row, column.ColumnName)))
                .ToArray();
            if (attributeColumns.Length == 0)
            {
                return;
            }

            testCase.Store();
            foreach (var column in attributeColumns)
            {
                var attribute = _project.AttributeManager.GetAttribute(testCase, column.ColumnName.Substring(TestCaseExportController.AttributeColumnPrefix.Length), null);
                attribute.Value = read(row, column.ColumnName);
                attribute.Store();
            }
        }

        private static string readRichText(DataRow row, string name)
        {
            return row.Table.Columns.Contains(name + "FullHtml") ? read(row, name + "FullHtml") :
                row.Table.Columns.Contains(name + "Full") ? read(row, name + "Full") : read(row, name);
        }

        private static string read(DataRow row, string columnName)
        {
            return row.Table.Columns.Contains(columnName) ? DBHelper.ReadFieldString(row[columnName]) : null;
        }
    }
}
