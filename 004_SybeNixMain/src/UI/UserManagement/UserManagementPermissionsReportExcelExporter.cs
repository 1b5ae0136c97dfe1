/*
 * Exports a user-permissions report to an Excel file the user picks. The report data is generated
 * and written into a template while a non-cancelable progress window is shown. Afterwards the
 * folder is remembered for next time, and the file can be opened. GetAsStringIntelligent turns
 * cell values into display text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.LegacyUi;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Print;
using SybeNix.Runtime.Code.AppHost;
using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.BusinessLogic.Reporting;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.UI.UserManagement
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	class UserManagementPermissionsReportExcelExporter : ExcelExporterBase
	{
		public UserManagementPermissionsReportExcelExporter(Project project) : base(project)
		{
		}

		public void UIExport(IWin32Window owner)
		{
			using (var dlg = new SaveFileDialog
			{
				AddExtension = true,
				DefaultExt = ".xls",
				DereferenceLinks = true,
				FileName = PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls",
				ValidateNames = true,
				OverwritePrompt = true
			})
			{

				// The stored folder is shared with the print form, so both remember the same last
				// save location; it is used only if it still exists on disk.
				string previousSaveFolder = PrintWithInternetExplorerForm.InitialStoreFolderPath;
				if (!String.IsNullOrEmpty(previousSaveFolder) && Directory.Exists(previousSaveFolder))
				{
					dlg.InitialDirectory = previousSaveFolder;
				}

				// Cancelling the dialog exits before any template lookup or report generation
				// happens.
				if (dlg.ShowDialog(owner) != DialogResult.OK)
				{
					return;
				}

				using (new WaitCursor(owner))
				{
					// The template is located before the progress window starts, so a missing
					// template surfaces outside the worker.
					var templateExcelFilePath = CheckFindExcelTemplateFilePath("TemplateExcelUserPermissionsReport.xls");

					FileInfo xlsFilePath = new FileInfo(dlg.FileName);
					using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
					{
						OwnerForm = owner,
						Worker = (s, a) =>
						{
							// The worker both builds the report data and writes it through the
							// base Export into the chosen file.
							var rptPath = new UserManagementController(Project).GenerateDataForUserPermissionsReport();
							Export(rptPath, templateExcelFilePath, xlsFilePath, false, null);
						},
						CancellationMode = ProgressCancellationMode.NotCancelable
					}))
					{
					}
					PrintWithInternetExplorerForm.InitialStoreFolderPath = Path.GetDirectoryName(dlg.FileName);
					if (MainHost.Current.Options.OpenExportDocumentsAfterExporting)
					{
						((SybeNix.Runtime.Code.AppHost.Host)Host.Current).ShellExecute(xlsFilePath.FullName);
					}
				}
			}
		}

		internal static string GetAsStringIntelligent(object o, string dateFormat)
		{
			if (o == null)
			{
				return string.Empty;
			}
			if (o is DateTime)
			{
				DateTime dt = (DateTime)o;
				// Default(DateTime) equals MinValue, so unset dates become an empty cell rather
				// than year 0001.
				if (dt <= DateTime.MinValue)
				{
					return string.Empty;
				}
				return dt.ToString(dateFormat);
			}
			if (o is bool)
			{
				bool b = (bool)o;
				// Booleans become localized Yes/No texts instead of "True"/"False".
				if (!b)
				{
					return Resources.SR___No;
				}
				return Resources.SR___Yes;
			}
			else
			{
				return o.ToString();
			}
		}

	}

}
