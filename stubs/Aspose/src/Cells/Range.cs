// Stand-in for Aspose.Cells.Range: a named area of cells.
using System.Data;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Range
    {
        private readonly IXLRange _range;

        internal Range(string name, IXLRange range)
        {
            Name = name;
            _range = range;
        }

        /// <summary>
        /// Read-only here; Aspose.Cells can set the name.
        /// </summary>
        public string Name { get; }

        public DataTable ExportDataTableAsString()
        {
            var first = _range.FirstCell().Address;
            return Cells.Export(_range.Worksheet, first.RowNumber, first.ColumnNumber, _range.RowCount(), _range.ColumnCount(), false);
        }
    }
}
