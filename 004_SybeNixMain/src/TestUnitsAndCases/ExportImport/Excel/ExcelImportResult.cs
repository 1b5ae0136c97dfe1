/*
 * Holds the counts an import returns; TestCaseNativeXmlImporter sets ImportedRowCount.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public class ExcelImportResult
    {
        public int ImportedRowCount { get; set; }
        public int ImportedDataCount { get; set; }
    }
}
