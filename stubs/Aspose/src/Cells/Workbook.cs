// Stand-in for Aspose.Cells.Workbook: a spreadsheet read and written through ClosedXML (Office Open XML; the older binary format is written as Open XML too).
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Workbook
    {
        private XLWorkbook _book;

        public Workbook()
        {
            _book = new XLWorkbook();
            _book.Worksheets.Add("Sheet1");
            Worksheets = new WorksheetCollection(_book);
        }

        public WorksheetCollection Worksheets { get; private set; }

        public void Open(string fileName)
        {
            _book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(fileName)));
            Worksheets = new WorksheetCollection(_book);
        }

        public void Save(string fileName, FileFormatType fileFormatType)
        {
            using (var stream = File.Create(fileName))
                _book.SaveAs(stream);
        }

        /// <summary>
        /// Writes the first worksheet's used cells, quoting a value that holds the separator, a quote or a line break.
        /// </summary>
        public void SaveToCSV(string fileName, string separator)
        {
            var text = new StringBuilder();
            var sheet = _book.Worksheets.FirstOrDefault();
            var range = sheet?.RangeUsed();
            if (range != null)
            {
                foreach (var row in range.Rows())
                {
                    text.AppendLine(string.Join(separator, row.Cells().Select(cell =>
                    {
                        var value = cell.GetFormattedString();
                        return value.Contains(separator) || value.Contains("\"") || value.Contains("\n")
                            ? "\"" + value.Replace("\"", "\"\"") + "\""
                            : value;
                    })));
                }
            }
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }
    }
}
