// Stand-in for Aspose.Cells.WorksheetCollection: a workbook's sheets and its named ranges.
using System.Collections;
using System.Linq;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class WorksheetCollection : IEnumerable
    {
        private readonly XLWorkbook _book;

        internal WorksheetCollection(XLWorkbook book)
        {
            _book = book;
        }

        public Worksheet this[string name] => _book.Worksheets.TryGetWorksheet(name, out var sheet) ? new Worksheet(sheet) : null;

        public void Clear()
        {
            foreach (var sheet in _book.Worksheets.ToList())
                sheet.Delete();
        }

        public Worksheet Add(string sheetName) => new Worksheet(_book.Worksheets.Add(sheetName));

        /// <summary>
        /// The workbook's and the sheets' named ranges; a name that spans several areas gives its first.
        /// </summary>
        public Range[] GetNamedRanges()
        {
            return _book.DefinedNames.Concat(_book.Worksheets.SelectMany(sheet => sheet.DefinedNames))
                .Where(name => name.Ranges.Any())
                .Select(name => new Range(name.Name, name.Ranges.First()))
                .ToArray();
        }

        public Range GetRangeByName(string rangeName) => GetNamedRanges().FirstOrDefault(range => range.Name == rangeName);

        public IEnumerator GetEnumerator() => _book.Worksheets.Select(sheet => new Worksheet(sheet)).GetEnumerator();
    }
}
