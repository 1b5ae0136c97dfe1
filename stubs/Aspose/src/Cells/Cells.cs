// Stand-in for Aspose.Cells.Cells: a sheet's cells by zero-based row and column, with table import and export.
using System;
using System.Data;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Cells
    {
        private readonly IXLWorksheet _sheet;

        internal Cells(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Cell this[int row, int column] => new Cell(_sheet.Cell(row + 1, column + 1));

        public RowCollection Rows => new RowCollection(MaxRow + 1);

        public int MaxRow => (_sheet.LastRowUsed(XLCellsUsedOptions.All)?.RowNumber() ?? 0) - 1;

        public int MaxDataRow => (_sheet.LastRowUsed()?.RowNumber() ?? 0) - 1;

        public int MaxColumn => (_sheet.LastColumnUsed(XLCellsUsedOptions.All)?.ColumnNumber() ?? 0) - 1;

        /// <summary>
        /// Writes the table's rows from the given cell on, headed by its column names when asked; the cells below are overwritten, not moved down.
        /// </summary>
        public int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, bool insertRows)
        {
            var row = firstRow + 1;
            if (isFieldNameShown)
            {
                for (var column = 0; column < dataTable.Columns.Count; column++)
                    _sheet.Cell(row, firstColumn + column + 1).Value = dataTable.Columns[column].ColumnName;
                row++;
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                for (var column = 0; column < dataTable.Columns.Count; column++)
                {
                    var value = dataRow[column];
                    _sheet.Cell(row, firstColumn + column + 1).Value = value == DBNull.Value ? Blank.Value : XLCellValue.FromObject(value);
                }
                row++;
            }
            return dataTable.Rows.Count;
        }

        /// <summary>
        /// Every value as its displayed text; with exportColumnName the first row gives the column names (a blank or repeated one gets a made-up name).
        /// No row past the last row that holds data (MaxDataRow) is exported.
        /// </summary>
        public DataTable ExportDataTableAsString(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            return Export(_sheet, firstRow + 1, firstColumn + 1, Math.Min(totalRows, MaxDataRow + 1 - firstRow), totalColumns, exportColumnName);
        }

        internal static DataTable Export(IXLWorksheet sheet, int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            var table = new DataTable();
            for (var column = 0; column < totalColumns; column++)
            {
                var name = exportColumnName ? sheet.Cell(firstRow, firstColumn + column).GetFormattedString() : null;
                if (string.IsNullOrEmpty(name) || table.Columns.Contains(name))
                    name = "Column" + (column + 1);
                table.Columns.Add(name, typeof(string));
            }
            for (var row = exportColumnName ? 1 : 0; row < totalRows; row++)
            {
                var values = new object[totalColumns];
                for (var column = 0; column < totalColumns; column++)
                    values[column] = sheet.Cell(firstRow + row, firstColumn + column).GetFormattedString();
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
