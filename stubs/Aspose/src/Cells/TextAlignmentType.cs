// Stand-in for Aspose.Cells.TextAlignmentType: horizontal and vertical alignment of a cell's text.
namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Left,
        Center,
        Right,
        Top,
        Bottom
    }
}
