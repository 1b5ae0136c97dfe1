// Stand-in for Aspose.Cells.Cell: one cell, whose style is read and written as a whole.
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Cell
    {
        private readonly IXLCell _cell;

        internal Cell(IXLCell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// Borders, fills, number format and font name or size are not carried over, unlike
        /// Aspose.Cells.
        /// </summary>
        public Style GetStyle()
        {
            var style = _cell.Style;
            return new Style
            {
                Font = { IsBold = style.Font.Bold },
                IsTextWrapped = style.Alignment.WrapText,
                HorizontalAlignment = Style.ToAlignment(style.Alignment.Horizontal),
                VerticalAlignment = Style.ToAlignment(style.Alignment.Vertical)
            };
        }

        public void SetStyle(Style style)
        {
            _cell.Style.Font.Bold = style.Font.IsBold;
            _cell.Style.Alignment.WrapText = style.IsTextWrapped;
            _cell.Style.Alignment.Horizontal = Style.ToHorizontal(style.HorizontalAlignment);
            _cell.Style.Alignment.Vertical = Style.ToVertical(style.VerticalAlignment);
        }
    }
}
