/*
 * Turns a quick style and a variant's quick rows into a DataTable for the grid. There is one
 * column per Step_Input field, typed by the field type's NetType, with the field object kept in
 * the column's extended properties. A hidden object column is added last and holds the source
 * quick row. Each quick row becomes one DataRow, in collection order. Its cell values are
 * converted for editing, and the field's expanded default value is used when the row has no cell
 * for a field. The row storer and the grid control read back the extended property and the hidden
 * column through the two public constants.
 */
using System;
using System.Data;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    #region Internal test case quick data source generator

    internal sealed class TestCasesQuickDataSourceGenerator
    {
        #region Constructors

        public TestCasesQuickDataSourceGenerator(QuickStyle quickStyle, TestCaseQuickRowCollection quickRows)
        {
            _quickStyle = quickStyle;
            _quickRows = quickRows;
        }

        #endregion

        #region Public methods

        public DataTable Generate()
        {
            var table = new DataTable("TestCaseQuick");

            generateColumns(table);
            generateRows(table);

            return table;
        }

        #endregion

        #region Private methods

        private void generateColumns(DataTable table)
        {
            QuickStyleField[] fields = _quickStyle.Fields.Where(field => field.FieldMainType == QuickStyleFieldMainType.Step_Input).ToArray();
            foreach (QuickStyleField field in fields)
                table.Columns.Add(createColumn(field));

            // The hidden column is added after all field columns, so it is always last. Rows
            // created in the grid leave it null, which tells the storer to create a new business
            // row.
            var hiddenDataColumn = new DataColumn(HiddenColumnName, typeof(Object)) { Caption = HiddenColumnName }; // This is needed for the CRUD operations.
            table.Columns.Add(hiddenDataColumn);
        }

        private static DataColumn createColumn(QuickStyleField field)
        {
            // The column is named and captioned after the field. The field object goes under the
            // extended-property key so readers can map the column back to its style field.
            return new DataColumn(field.Name, field.FieldType.NetType()) {
                Caption = field.Name,
                ExtendedProperties = { { ExtendedColumnPropertyQuickStyleField, field } }
            };
        }

        private void generateRows(DataTable table)
        {
            // A null or empty collection yields a table with columns but no rows.
            if (_quickRows != null && _quickRows.Count > 0)
            {
                foreach (TestCaseQuickRow quickRow in _quickRows)
                {
                    DataRow row = table.NewRow();
                    doFillRow(row, quickRow);
                    table.Rows.Add(row);
                }
            }
        }

        private static void doFillRow(DataRow row, TestCaseQuickRow quickRow)
        {
            TestCaseQuickCellCollection quickCells = quickRow.Cells;

            foreach (DataColumn dataColumn in row.Table.Columns)
                if (dataColumn.ColumnName == HiddenColumnName)
                {
                    // Keeping the business object in the row lets deletes and saves reach it after
                    // the user reorders rows.
                    row[dataColumn] = quickRow;
                }
                else
                {
                    var field = (QuickStyleField)dataColumn.ExtendedProperties[ExtendedColumnPropertyQuickStyleField];
                    QuickStyleFieldPropertyGridProviderBase fieldInfo = field.FieldInfo;
                    TestCaseQuickCell cell = quickCells.GetCellForStyleField(field);
                    // These flags are passed to ConvertValue for every field cell. Markdown
                    // conversion stays off here; the storer only converts on save.
                    var convertingInfo = new ConvertFormFormatInformation {
                        AllowMarkdown = false,
                        Convert = false,
                        IsDuringEditing = true
                    };
                    // A missing cell falls back to the field's expanded default value, so new
                    // fields added to a style still show a value for old rows.
                    row[dataColumn] = cell == null ? field.ConvertValue(fieldInfo.DefaultValueExpanded, convertingInfo) : field.ConvertValue(cell.ValueRaw, convertingInfo);
                }
        }

        #endregion

        #region Private fields

        private readonly TestCaseQuickRowCollection _quickRows;
        private readonly QuickStyle _quickStyle;
        #endregion

        #region Public constants

        /// <summary>
        /// Extended-property key under which each field column keeps its QuickStyleField.
        /// </summary>
        public const string ExtendedColumnPropertyQuickStyleField = "F";
        /// <summary>
        /// Name of the hidden column that carries the TestCaseQuickRow.
        /// </summary>
        public const string HiddenColumnName = "_ZT_HIDDEN_COLUMN";

        #endregion
    }

    #endregion
}
