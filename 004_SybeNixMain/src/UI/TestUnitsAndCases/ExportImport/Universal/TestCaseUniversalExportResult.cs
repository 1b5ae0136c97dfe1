/*
 * Reports the file an export wrote and how many data rows it held.
 */
using System.IO;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal
{
    public class TestCaseUniversalExportResult
    {
        public FileInfo ExportedToFilePath { get; set; }

        public int NumberOfExportedTestCases { get; set; }
    }
}
