// Stand-in for Aspose.Cells.Style: a cell's font weight, wrapping and alignment.
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Style
    {
        public Font Font { get; } = new Font();
        public bool IsTextWrapped { get; set; }
        public TextAlignmentType HorizontalAlignment { get; set; }
        public TextAlignmentType VerticalAlignment { get; set; }

        /// <summary>
        /// Justified, filled and distributed alignments, which Aspose.Cells keeps as their own
        /// TextAlignmentType values, come back as General here.
        /// </summary>
        internal static TextAlignmentType ToAlignment(XLAlignmentHorizontalValues value)
        {
            switch (value)
            {
                case XLAlignmentHorizontalValues.Left: return TextAlignmentType.Left;
                case XLAlignmentHorizontalValues.Center: return TextAlignmentType.Center;
                case XLAlignmentHorizontalValues.Right: return TextAlignmentType.Right;
                default: return TextAlignmentType.General;
            }
        }

        /// <summary>
        /// Justified and distributed vertical alignments come back as Bottom.
        /// </summary>
        internal static TextAlignmentType ToAlignment(XLAlignmentVerticalValues value)
        {
            switch (value)
            {
                case XLAlignmentVerticalValues.Top: return TextAlignmentType.Top;
                case XLAlignmentVerticalValues.Center: return TextAlignmentType.Center;
                default: return TextAlignmentType.Bottom;
            }
        }

        internal static XLAlignmentHorizontalValues ToHorizontal(TextAlignmentType value)
        {
            switch (value)
            {
                case TextAlignmentType.Left: return XLAlignmentHorizontalValues.Left;
                case TextAlignmentType.Center: return XLAlignmentHorizontalValues.Center;
                case TextAlignmentType.Right: return XLAlignmentHorizontalValues.Right;
                default: return XLAlignmentHorizontalValues.General;
            }
        }

        internal static XLAlignmentVerticalValues ToVertical(TextAlignmentType value)
        {
            switch (value)
            {
                case TextAlignmentType.Top: return XLAlignmentVerticalValues.Top;
                case TextAlignmentType.Center: return XLAlignmentVerticalValues.Center;
                default: return XLAlignmentVerticalValues.Bottom;
            }
        }
    }
}
