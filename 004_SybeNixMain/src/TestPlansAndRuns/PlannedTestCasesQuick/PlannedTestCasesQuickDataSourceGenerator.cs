/*
 * Turns a Quick style and a collection of planned quick rows into a DataTable for a grid. Generate
 * adds the columns before the rows, because each row is filled by walking the table's columns.
 * Only Internal fields get a column, and each of those columns stores its QuickStyleField in
 * ExtendedProperties. A last, hidden column holds the PlannedTestCaseQuickRow object behind each
 * table row.
 */
using System.Data;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick {
    internal sealed class PlannedTestCasesQuickDataSourceGenerator {
        /// <summary>
        /// Key in ExtendedProperties under which each field column keeps its QuickStyleField, and
        /// other classes read the field back with the same key.
        /// </summary>
        public const string ExtendedColumnPropertyQuickStyleField = "F";
        /// <summary>
        /// Name of the column that stores the source row object, and readers skip this column by
        /// comparing against the name.
        /// </summary>
        public const string HiddenColumnName = "_ZT_HIDDEN_COLUMN";

        private readonly PlannedTestCaseQuickRowCollection _quickRows;
        private readonly QuickStyle _quickStyle;

        public PlannedTestCasesQuickDataSourceGenerator(QuickStyle quickStyle,
            PlannedTestCaseQuickRowCollection quickRows) {
            _quickStyle = quickStyle;
            _quickRows = quickRows;
        }

        public DataTable Generate() {
            var result = new DataTable("TestCaseQuick");
            generateColumns(result);
            generateRows(result);
            return result;
        }

        private void generateColumns(DataTable table) {
            foreach (var field in _quickStyle.Fields
                .Where(field => field.FieldMainType == QuickStyleFieldMainType.Internal)) {
                table.Columns.Add(createColumn(field));
            }
            var hiddenColumn = new DataColumn(HiddenColumnName, typeof(object)) {
                Caption = HiddenColumnName
            };
            table.Columns.Add(hiddenColumn);
        }

        private static DataColumn createColumn(QuickStyleField field) {
            // Name and caption are both the field name, so two fields with the same name make
            // Columns.Add throw DuplicateNameException.
            return new DataColumn(field.Name, field.FieldType.NetType()) {
                Caption = field.Name,
                ExtendedProperties = { { ExtendedColumnPropertyQuickStyleField, field } }
            };
        }

        private void generateRows(DataTable table) {
            // A null or empty collection yields a table that has columns but no rows.
            if (_quickRows == null) {
                return;
            }
            if (_quickRows.Count <= 0) {
                return;
            }
            foreach (var quickRow in _quickRows) {
                var row = table.NewRow();
                doFillRow(row, quickRow);
                table.Rows.Add(row);
            }
        }

        private static void doFillRow(DataRow row, PlannedTestCaseQuickRow quickRow) {
            var cells = quickRow.PlannedCells;

            foreach (DataColumn column in row.Table.Columns) {
                if (column.ColumnName == HiddenColumnName) {
                    // Keeps a reference to the source row so it can be found again from the grid
                    // row.
                    row[column] = quickRow;
                    continue;
                }
                var field = (QuickStyleField)column.ExtendedProperties[ExtendedColumnPropertyQuickStyleField];
                var cell = cells.GetCellForStyleField(field);
                // When a field has no cell, the column keeps its default value, which is DBNull.
                if (cell == null) {
                    continue;
                }
                var ccfi = new ConvertFormFormatInformation() {
                    AllowMarkdown = true, Convert = false, IsDuringEditing = false
                };
                // The cell value passes through field.ConvertValue with Markdown allowed, Convert
                // off and IsDuringEditing false.
                row[column] = field.ConvertValue(cell.Value, ccfi);
            }
        }
    }
}
