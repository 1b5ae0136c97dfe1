/*
 * Kind of source an Excel import value comes from: a field, a macro or text.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public enum ExcelImportSourceFieldType
    {
        Field,
        Macro,
        Text,
    }
}
