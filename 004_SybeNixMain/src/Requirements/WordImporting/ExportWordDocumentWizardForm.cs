/*
 * Exports a requirement document, or one chapter with the chapters below it, into a .docx file.
 * The target path is restored from the last session on load and saved again on close. Every edit
 * of the path calls UpdateUI, which allows Next only when a document is set and the path's folder
 * exists. Next on the target page runs RequirementsWordExportController. The completion page then
 * shows how many chapters were written and where.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordExporting;

namespace SybeNix.Main.Requirements.WordImporting
{
	/// <summary>
	/// Writes a requirement document or a chapter, with the chapters below it, into a Word
	/// document the user names.
	/// </summary>
	public partial class ExportWordDocumentWizardForm : ExtendedFormBase
	{
		/// <summary>
		/// Persistence key under which the typed path survives between sessions.
		/// </summary>
		private const string TargetFilePathKey = "ExportWordDocumentWizardForm.targetFilePathTextBox.Text";

		private ReqDocument _reqDocument;
		private ReqChapter _reqChapter;
		private readonly string _resultFormat;

		public ExportWordDocumentWizardForm()
		{
			InitializeComponent();
			_resultFormat = resultLabel.Text;
		}

		/// <summary>
		/// With a chapter, only that chapter and those below it are exported.
		/// </summary>
		public void Initialize(ReqDocument reqDocument, ReqChapter reqChapter)
		{
			_reqChapter = reqChapter;
			// A given chapter decides the document, and any document passed with it is ignored;
			// without a chapter the passed document is used.
			_reqDocument = reqChapter?.Document ?? reqDocument;
		}

		/// <summary>
		/// Trimmed so stray spaces around a pasted path do not reach the checks or the export.
		/// </summary>
		private string targetFilePath => targetFilePathTextBox.Text.Trim();

		public override void UpdateUI()
		{
			base.UpdateUI();
			// Only the folder is checked, not the file; "C:\Docs\req.docx" needs C:\Docs to exist,
			// while a bare "req.docx" has an empty folder and keeps Next disabled.
			var folder = targetFilePath.Length > 0 ? Path.GetDirectoryName(targetFilePath) : null;
			targetWizardPage.AllowNext = _reqDocument != null && !string.IsNullOrEmpty(folder) && Directory.Exists(folder);
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			// The current text is the default when nothing was saved yet.
			targetFilePathTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(TargetFilePathKey, targetFilePathTextBox.Text));
		}

		private void ExportWordDocumentWizardForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			WinFormsPersistanceHelper.RestoreState(this);
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void ExportWordDocumentWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
			PersistanceHelper.SaveValue(TargetFilePathKey, targetFilePathTextBox.Text);
		}

		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using (var dlg = new SaveFileDialog
			{
				AddExtension = true,
				DefaultExt = "docx",
				Filter = $@"{Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_DocumentsWord}|*.docx",
				FileName = string.IsNullOrEmpty(targetFilePath)
					? (((ReqObjectBase)_reqChapter ?? _reqDocument)?.TitleIntelligent ?? string.Empty) + ".docx"
					: Path.GetFileName(targetFilePath),
			})
			{
				// The old folder is only preselected when it still exists.
				if (!string.IsNullOrEmpty(targetFilePath) && Directory.Exists(Path.GetDirectoryName(targetFilePath)))
					dlg.InitialDirectory = Path.GetDirectoryName(targetFilePath);

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Setting the text raises EditValueChanged, which re-runs UpdateUI.
					targetFilePathTextBox.Text = dlg.FileName;
				}
			}
		}

		private void targetFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			if (wizardControl.SelectedPage == targetWizardPage)
			{
				e.NextButton.Text = Properties.Resources.SR_Start;
			}
			else
			{
				e.PrevButton.Visible = false;
				e.CancelButton.Visible = false;
			}
		}

		private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (e.Page != targetWizardPage)
				return;

			e.Handled = true;
			int count;
			using (new WaitCursor(this))
			{
				count = new RequirementsWordExportController(null).Export(_reqDocument, _reqChapter, targetFilePath);
			}

			resultLabel.Text = string.Format(_resultFormat, count, targetFilePath);
			wizardControl.SelectedPage = completionWizardPage;
		}
	}
}
