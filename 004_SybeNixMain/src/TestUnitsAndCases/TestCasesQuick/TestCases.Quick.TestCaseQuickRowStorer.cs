/*
 * Writes one grid DataRow back into a quick-row business object for a given variant. A null
 * destination, which is what rows added in the grid carry, gets a new quick row from the project's
 * test case manager. Each field column is matched to its cell through the style field kept in the
 * column's extended properties. The cell receives the plain string as ValueRaw and, when the field
 * allows markdown, the HTML conversion as Value. The caller's index becomes the row's
 * OrderPosition.
 */
using System.Data;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    public sealed class TestCaseQuickRowStorer
    {
        #region Constructors

        public TestCaseQuickRowStorer(TestCaseVariant testCaseVariant)
        {
            _testCaseVariant = testCaseVariant;
        }

        #endregion

        #region Public methods

        public void StoreRowToObject(TestCaseQuickRow destinationRow, DataRow sourceRow, int index)
        {
            if (destinationRow == null)
                destinationRow = _testCaseVariant.Project.TestCaseManager.CreateNewTestCaseQuickRow();

            destinationRow.Variant = _testCaseVariant;
            // The row is linked to the variant and its cells are ensured before any cell is looked
            // up below.
            destinationRow.StoreIfEmpty();
            destinationRow.EnsureCells();

            foreach (DataColumn dataColumn in sourceRow.Table.Columns)
            {
                // The hidden column holds the business row itself, not a field value.
                if (dataColumn.ColumnName == TestCasesQuickDataSourceGenerator.HiddenColumnName)
                    continue;

                var field = (QuickStyleField)dataColumn.ExtendedProperties[TestCasesQuickDataSourceGenerator.ExtendedColumnPropertyQuickStyleField];
                TestCaseQuickCell quickCell = destinationRow.Cells.GetCellForStyleField(field);
                quickCell.ValueRaw = Ralvenor.VoyagerLibrary.Data.DBHelper.ReadFieldString(sourceRow[dataColumn]);
                // Value equals ValueRaw unless the field's info allows markdown, in which case it
                // holds the converted HTML.
                quickCell.Value = field.FieldInfo.AllowMarkdown ? MarkdownToHtmlConverter.Convert(Ralvenor.VoyagerLibrary.Data.DBHelper.ReadFieldString(sourceRow[dataColumn])) : Ralvenor.VoyagerLibrary.Data.DBHelper.ReadFieldString(sourceRow[dataColumn]);
                quickCell.Store();
            }

            // The position comes from the row's place in the grid table, so moving rows in the
            // grid changes their stored order.
            destinationRow.OrderPosition = index;
            destinationRow.Store();
        }

        #endregion

        #region Private fields

        private readonly TestCaseVariant _testCaseVariant;

        #endregion
    }
}
