namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    using System;
    using System.IO;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// One Excel import: its settings, the file and where the test cases go.
    /// </summary>
    public class ExcelImportInformation : ExcelImportInformationLight
    {
        public Project Project { get; set; }
        public TestUnit ParentTestUnit { get; set; }
        public FileInfo SourceFilePath { get; set; }

        /// <summary>
        /// A file with the extension ".xml" holds test cases in the program's own export format.
        /// </summary>
        public bool UseNativeXmlFormat => string.Equals(SourceFilePath?.Extension, ".xml", StringComparison.OrdinalIgnoreCase);
    }
}
