/*
 * Reports which file an export was written to and how many data rows it held.
 */
using System.IO;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
    public class TestCaseUniversalExportResult
    {
        public FileInfo ExportedToFilePath { get; set; }

        public int NumberOfExportedTestCases { get; set; }
    }
}
