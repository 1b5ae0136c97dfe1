// Stand-in for Aspose.Cells.FileFormatType: the format a workbook is saved in.
namespace Aspose.Cells
{
    public enum FileFormatType
    {
        Excel97To2003,
        Xlsx
    }
}
