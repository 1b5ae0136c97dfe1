/*
 * Names where an Excel import value is read from: a field or a macro.
 */
namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
    public enum ExcelImportSourceFieldType
    {
        Field,
        Macro,
    }
}
