// Stand-in for Aspose.Cells.Font: a cell style's font weight.
namespace Aspose.Cells
{
    public class Font
    {
        public bool IsBold { get; set; }
    }
}
