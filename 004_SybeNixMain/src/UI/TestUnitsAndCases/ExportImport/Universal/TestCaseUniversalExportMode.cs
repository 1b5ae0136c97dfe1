using System.Xml.Serialization;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal
{
    /// <summary>
    /// Determines "Export All" output mode.
    /// </summary>
    public enum TestCaseUniversalExportMode
    {
        /// <summary>
        /// Output format for Export All: two spreadsheet variants, xml or comma separated text.
        /// </summary>
        Xls,
        Xlsx,
        Xml,
        Csv,
    }
}
