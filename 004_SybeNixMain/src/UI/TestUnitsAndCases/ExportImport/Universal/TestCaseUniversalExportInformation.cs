/*
 * Carries every input of one universal test-case export: the project used for recalculation and
 * data generation, a parent test unit and a test case (either may be null), the target file path,
 * the output format and the columns to keep.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public class TestCaseUniversalExportInformation
    {
        public Project SybeNixProject { get; set; }
        public TestUnit ParentTestUnit { get; set; }
        public TestCase TestCase { get; set; }
        public string ExportFilePath { get; set; }
        public TestCaseUniversalExportMode ExportMode { get; set; }
        /// <summary>
        /// This must not be null, because the exporter calls Any on it and maps each element.
        /// </summary>
        public TestCaseUniversalExportColumn[] Columns { get; set; }
    }
}
