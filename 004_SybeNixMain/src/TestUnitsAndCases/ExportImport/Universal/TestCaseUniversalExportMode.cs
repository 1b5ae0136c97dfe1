/*
 * File format of a universal export: XLS, XLSX, XML or CSV.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
    public enum TestCaseUniversalExportMode
    {
        Xls,

        Xlsx,

        Xml,

        Csv,
    }
}
