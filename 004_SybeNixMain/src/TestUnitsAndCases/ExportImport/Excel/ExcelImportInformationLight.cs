namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    /// <summary>
    /// The settings of an Excel import that the wizard keeps between its runs: the area to read
    /// and how its columns go into test cases.
    /// </summary>
    public class ExcelImportInformationLight
    {
        public bool IsRange { get; set; }
        public string SheetRangeName { get; set; }
        public bool FirstRowContainsHeader { get; set; }
        public int StartRowIndex { get; set; }
        public int StartColumnIndex { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public string TestCaseNamePrefix { get; set; }
        public string TestCaseNameSuffix { get; set; }
        public ExcelImportAssociationInformationCollection Associations { get; set; }
    }
}
