namespace SybeNix.Runtime.Code.BusinessLogic.Reporting
{
    using System.Data;
    using System.IO;
    using System.Linq;
    using Aspose.Cells;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using ZetaLongPaths;

    /// <summary>
    /// Writes the rows of a view into an Excel workbook: into a copy of a template where one is
    /// given and present, else into a new workbook.
    /// </summary>
    public abstract class ExcelExporterBase
    {
        protected ExcelExporterBase(Project project)
        {
            Project = project;
        }

        protected Project Project { get; }

        /// <summary>
        /// The template of that name in the Templates folder of the program's resources, or null
        /// when there is none, so that the export starts from an empty workbook.
        /// </summary>
        protected static FileInfo CheckFindExcelTemplateFilePath(string templateFileName)
        {
            var file = new FileInfo(Path.Combine(Path.GetDirectoryName(Host.EntryAssemblyLocation), "Resources", "Templates", templateFileName));
            return file.Exists ? file : null;
        }

        public void Export(DataView view, ZlpFileInfo templateFilePath, ZlpFileInfo excelFilePath, bool insertRows, string sheetName)
        {
            Export(view, templateFilePath == null ? null : new FileInfo(templateFilePath.FullName), new FileInfo(excelFilePath.FullName), insertRows, sheetName);
        }

        /// <summary>
        /// Puts the view's columns as a header row and its rows below it at the top of the named
        /// sheet (the first one when no name is given; created when the template lacks it).
        /// </summary>
        public void Export(DataView view, FileInfo templateFilePath, FileInfo excelFilePath, bool insertRows, string sheetName)
        {
            var workbook = new Workbook();
            if (templateFilePath != null && templateFilePath.Exists)
            {
                workbook.Open(templateFilePath.FullName);
            }

            var sheet = string.IsNullOrEmpty(sheetName)
                ? workbook.Worksheets.Cast<Worksheet>().First()
                : workbook.Worksheets[sheetName] ?? workbook.Worksheets.Add(sheetName);
            sheet.Cells.ImportDataTable(view.ToTable(), true, 0, 0, insertRows);
            sheet.AutoFitColumns();
            workbook.Save(excelFilePath.FullName, FileFormatType.Xlsx);
        }
    }
}
