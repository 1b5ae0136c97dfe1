/*
 * Fills an Excel template with the rows of a DataTable and writes the result to a new .xls file in
 * the system temp folder. A caller constructs the helper with the template file and the table,
 * then calls GenerateExcelFile. That method builds the target path, removes any file already at
 * that path, and hands the table's default view, the template and the target to a nested exporter
 * bound to the current project.
 */
using System.Data;
using ZetaLongPaths;

using Ralvenor.VoyagerLibrary.Logging;

using SybeNix.Runtime.Code.BusinessLogic.Reporting;

using SybeNix.Main.AppHost;
using SybeNix.Main.Print;
using System.IO;

namespace SybeNix.Main.MailMerge {
    public class ExcelMailMergeHelper {
        private readonly DataTable _tableForExecute;
        private readonly ZlpFileInfo _templateExcelFilePath;

        public ExcelMailMergeHelper(ZlpFileInfo templateExcelFilePath, DataTable tableForExecute) {
            this._templateExcelFilePath = templateExcelFilePath;
            this._tableForExecute = tableForExecute;
        }

        /// <summary>
        /// Generates the Excel document from the template into a temporary file.
        /// </summary>
        /// <returns>Path of temporary Excel file when all went fine, else throws an exception.</returns>
        public ZlpFileInfo GenerateExcelFile() {
            LogCentral.Current.LogInfo(string.Format("Generating Excel document with Aspose.Cells, version '{0}'.", typeof(Aspose.Cells.Workbook).Assembly.GetName().Version));

            // The file name comes from PrintWithInternetExplorerForm.CurrentDateAsFileName plus
            // ".xls". Two calls that produce the same name target the same path, and the delete on
            // the next line clears the earlier file first.
            var tempExcelFileInfo = new ZlpFileInfo(ZlpPathHelper.Combine(Path.GetTempPath(), PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls"));
            ZlpSafeFileOperations.SafeDeleteFile(tempExcelFileInfo.FullName);

            new MyExcelExporter(MainHost.Current.CurrentProject).Export(this._tableForExecute.DefaultView, this._templateExcelFilePath, tempExcelFileInfo, false, null);

            return tempExcelFileInfo;
        }

        /// <summary>
        /// Adds no members of its own. It only passes the current project to the ExcelExporterBase
        /// constructor, so all export behaviour comes from the base class.
        /// </summary>
        private class MyExcelExporter : ExcelExporterBase {
            public MyExcelExporter(SybeNix.Runtime.Code.BusinessLogic.Projects.Project project)
                : base(project) {
            }
        }
    }
}
