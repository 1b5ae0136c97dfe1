/*
 * Fills an Excel template from a DataTable through ExcelExporterBase and returns the written
 * file's location in the temp folder.
 */
using System;
using Aspose.Cells;
using System.Data;
using System.IO;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.UI.Print;
using SybeNix.Runtime.Code.BusinessLogic.Reporting;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Helper.DataBinding;

namespace SybeNix.Main.Code.MailMerge
{
	public class ExcelMailMergeHelper
	{
		readonly DataTable _tableForExecute;
		readonly FileInfo _templateExcelFilePath;

		#region Constructors

		public ExcelMailMergeHelper(FileInfo templateExcelFilePath, DataTable tableForExecute)
		{
			_templateExcelFilePath = templateExcelFilePath;
			_tableForExecute = tableForExecute;
		}

		#endregion
		
		/// <summary>
		/// The file name comes from the current date plus ".xls", so an existing file of that name
		/// is deleted first. The table's DefaultView is exported, so any sort or row filter set on
		/// it applies.
		/// </summary>
		public FileInfo GenerateExcelFile()
		{
			LogCentral.Current.LogInfo(string.Format("Generating Excel document with Aspose.Cells, version '{0}'.", typeof(Workbook).Assembly.GetName().Version));
			var excelFilePath = new FileInfo(PathHelper.Combine(Path.GetTempPath(), PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls"));
			SafeFileOperations.SafeDeleteFile(excelFilePath.FullName);

			ExcelExporterBase.Export(_tableForExecute.DefaultView, _templateExcelFilePath, excelFilePath, false, null);
			return excelFilePath;
		}
	}
}
