// Stand-in for Aspose.Cells.Worksheet: one sheet of a workbook.
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
            Cells = new Cells(sheet);
        }

        /// <summary>
        /// Read-only here; Aspose.Cells can set the name.
        /// </summary>
        public string Name => _sheet.Name;

        public Cells Cells { get; }

        public void AutoFitColumns() => _sheet.Columns().AdjustToContents();

        public void AutoFitRows() => _sheet.Rows().AdjustToContents();
    }
}
