using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Input for an export. Columns must not be null, because it is queried with Any. Either
    /// ParentTestUnit or TestCase scopes the rows.
    /// </summary>
    public class TestCaseUniversalExportInformation
    {
        /// <summary>
        /// The affected project.
        /// </summary>
        public Project SybeNixProject { get; set; }

        /// <summary>
        /// The parent <see cref="TestUnit"/> to export.
        /// </summary>
        public TestUnit ParentTestUnit { get; set; }

        /// <summary>
        /// The <see cref="TestCase"/> to export.
        /// </summary>
        public TestCase TestCase { get; set; }

        /// <summary>
        /// The the file to write the exported data into.
        /// </summary>
        public string ExportFilePath { get; set; }

        /// <summary>
        /// The format to export.
        /// </summary>
        public TestCaseUniversalExportMode ExportMode { get; set; }

        /// <summary>
        /// The columns to be exported.
        /// </summary>
        public TestCaseUniversalExportColumn[] Columns { get; set; }
    }
}
