/*
 * Runs a Word import as a sequence of wizard pages, with the slow work done on two
 * BackgroundWorkers so the UI stays responsive. On the source page the user picks a file and how
 * existing chapters are treated. Next starts readingStructureBackgroundWorker, which can first
 * prepare the file and then parses its headline tree into the chapter-selection page. The
 * destination page gathers name prefix, suffix and an optional review state, and its Next builds a
 * WordImportInformation and hands it to importBackgroundWorker. Each worker's completion handler
 * moves to the error or success page, and UpdateUI recomputes the Next, Back and Cancel buttons
 * after nearly every change. _mustRefillChapterTree decides whether the structure must be read
 * again, and the user's choices are restored on Load and saved on FormClosing under fixed keys.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Print;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Logging;

namespace SybeNix.Main.Requirements.WordImporting
{
	public partial class ImportWordDocumentWizardForm : ExtendedFormBase
	{
		/// <summary>
		/// Where Back on the error page leads: null after an import failure, so PrevClick falls
		/// back to destinationWizardPage, or sourceSelectWizardPage after a structure-reading
		/// failure.
		/// </summary>
		private BaseWizardPage _backWizardPageAfterError;
		/// <summary>
		/// Error from the last failed worker, shown by the two menu items on the error page.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// Written on the import worker thread in DoWork and only read in RunWorkerCompleted on the
		/// UI thread, after the work has ended.
		/// </summary>
		private WordImportResult _importResult;
		private ReqFolder _parentFolder;
		private ReqDocument _parentDocument;
		/// <summary>
		/// Parse result written by the structure worker and read by fillChapterTree once the worker
		/// has completed without error.
		/// </summary>
		private WordStructureParserResult _structureItems;
		/// <summary>
		/// Settings of the running import, kept so the completion handler can check which
		/// ExistingChapterHandling was used.
		/// </summary>
		private WordImportInformation _importInfos;
		/// <summary>
		/// True only when the parent document had at least one chapter when the import started; it
		/// gates the overwritten-count text.
		/// </summary>
		private bool _allowExistingChapterHandling;
		private WordDocumentPreparationResult _preparationResult;
		private ReqChapter _parentChapter;
		/// <summary>
		/// Starts true, so the first Next on the source page always reads the structure; set true
		/// again whenever the file path or the prepare option changes, and set false once a read is
		/// started.
		/// </summary>
		private bool _mustRefillChapterTree = true;

		public ImportWordDocumentWizardForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				// Fills the combo with the ReviewItemState values; skipped in the designer.
				reviewStateComboBox.Initialize(typeof(ReviewItemState), null, new Enum[0]);
			}
		}

		/// <summary>
		/// Any of the three parents may be null; coreProcessImport then passes ID 0 for it.
		/// </summary>
		public void Initialize(ReqFolder parentFolder, ReqDocument parentDocument, ReqChapter parentChapter)
		{
			_parentFolder = parentFolder;
			_parentDocument = parentDocument;
			_parentChapter = parentChapter;

			// With no parent document, or one without chapters, nothing can clash, so the three
			// handling options and three of the help pictures are hidden and
			// getExistingChapterHandling always answers IgnoreExisting; pictureEdit4 stays
			// visible.
			if (_parentDocument == null || _parentDocument.Chapters.Count <= 0)
			{
				overwriteExistingItemsRadioButton.Visible = false;
				skipExistingChaptersRadioButton.Visible = false;
				ignoreExistingChaptersRadioButton.Visible = false;

				pictureEdit1.Visible = false;
				pictureEdit2.Visible = false;
				pictureEdit3.Visible = false;
			}
		}

		public override void UpdateUI()
		{
			base.UpdateUI();

			// Each page branch sets only the flags it needs; a flag left null leaves that page's
			// current AllowX value untouched.
			bool? mustAllowNext = null;
			bool? mustAllowBack = null;
			bool? mustAllowCancel = null;

			if (wizardControl.SelectedPage == sourceSelectWizardPage)
			{
				// Next needs a path to an existing file; the box is read-only, so only the browse
				// dialog or a restored value fills it.
				mustAllowNext = !string.IsNullOrEmpty(sourceFilePathTextBox.Text) && File.Exists(sourceFilePathTextBox.Text);
			}
			else if (wizardControl.SelectedPage == fillStructureWizardPage)
			{
				// While the structure is read, only Cancel is allowed; the completion handler
				// moves on by itself.
				mustAllowNext = false;
				mustAllowBack = false;
				mustAllowCancel = true;
			}
			else if (wizardControl.SelectedPage == chapterSelectionWizardPage)
			{
				// At least one chapter must be checked, otherwise there is nothing to import.
				mustAllowNext = wordStructureTree.CheckCount > 0;
			}
			else if (wizardControl.SelectedPage == destinationWizardPage)
			{
				// This Enabled state is what coreProcessImport later reads to decide whether
				// InitialReviewState is null.
				reviewStateComboBox.Enabled = changeReviewStateCheckBox.Checked;

				// Example: box checked and SelectedIndex -1 gives Next disabled; box unchecked
				// gives Next enabled whatever the combo holds.
				mustAllowNext = !reviewStateComboBox.Enabled || reviewStateComboBox.SelectedIndex >= 0;
			}
			else if (wizardControl.SelectedPage == processingWizardPage)
			{
				mustAllowNext = false;
				mustAllowBack = false;
				mustAllowCancel = true;
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage)
			{
				mustAllowNext = false;
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
			}
			else
			{
				// Any page not listed throws, so a new page needs a branch here and in
				// wizardControl_CustomizeCommandButtons.
				throw new Exception();
			}

			if (mustAllowCancel.HasValue)
			{
				wizardControl.SelectedPage.AllowCancel = mustAllowCancel.Value;
			}
			if (mustAllowNext.HasValue)
			{
				wizardControl.SelectedPage.AllowNext = mustAllowNext.Value;
			}
			if (mustAllowBack.HasValue)
			{
				wizardControl.SelectedPage.AllowBack = mustAllowBack.Value;
			}
		}

		private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			// Finish is never used; the success page closes through the Cancel button renamed to
			// Close, handled in wizardControl_CancelClick.
			e.FinishButton.Visible = false;

			if (wizardControl.SelectedPage == sourceSelectWizardPage)
			{
				e.PrevButton.Visible = false;
			}
			else if (wizardControl.SelectedPage == fillStructureWizardPage)
			{
				e.CancelButton.Visible = true;
				e.PrevButton.Visible = false;
				e.NextButton.Visible = false;
			}
			else if (wizardControl.SelectedPage == chapterSelectionWizardPage)
			{
				// the default settings are ok for this wizard form page
			}
			else if (wizardControl.SelectedPage == destinationWizardPage)
			{
				// Next is labelled Start because clicking it on this page launches the import in
				// wizardControl_NextClick.
				e.NextButton.Text = Resources.SR_Start;
			}
			else if (wizardControl.SelectedPage == processingWizardPage)
			{
				e.CancelButton.Visible = true;
				e.PrevButton.Visible = false;
				e.NextButton.Visible = false;
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage)
			{
				e.NextButton.Visible = false;
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
				e.CancelButton.Visible = true;
				e.CancelButton.Text = Resources.SR_Close;
				e.PrevButton.Visible = false;
				e.NextButton.Visible = false;
			}
			else
			{
				throw new Exception();
			}
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Each stored value falls back to the control's current value; these keys must stay
			// identical to those saved in ImportWordDocumentWizardForm_FormClosing.
			sourceFilePathTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text));
			overwriteExistingItemsRadioButton.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.overwriteExistingItemsRadioButton.Checked", overwriteExistingItemsRadioButton.Checked));
			skipExistingChaptersRadioButton.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.skipExistingChaptersRadioButton.Checked", skipExistingChaptersRadioButton.Checked));
			ignoreExistingChaptersRadioButton.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.ignoreExistingChaptersRadioButton.Checked", ignoreExistingChaptersRadioButton.Checked));

			changeReviewStateCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.changeReviewStateCheckBox.Checked", changeReviewStateCheckBox.Checked));
			// The restored index may be -1, in which case the destination page's Next stays
			// disabled while the review-state box is checked.
			reviewStateComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ImportWordDocumentWizardForm.reviewStateComboBox.SelectedIndex", reviewStateComboBox.SelectedIndex));
		}

		private void ImportWordDocumentWizardForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Order matters: window state and position first, then restored values, then the
				// base form's item filling, and UpdateUI last so the buttons match the restored
				// file path.
				WinFormsPersistanceHelper.RestoreState(this);

				CenterToParent();

				InitiallyFillLists();
				FillItemToControls();

				UpdateUI();
			}
		}

		private void ImportWordDocumentWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user close while the import runs is refused; a running structure read is not, and
			// any busy worker is cancelled and waited for below before state is saved.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (importBackgroundWorker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
			}

			checkStopProcessingBackgroundWorker();
			checkStopStructureBackgroundWorker();

			WinFormsPersistanceHelper.SaveState(this);

			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text);
			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.overwriteExistingItemsRadioButton.Checked", overwriteExistingItemsRadioButton.Checked);
			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.skipExistingChaptersRadioButton.Checked", skipExistingChaptersRadioButton.Checked);
			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.ignoreExistingChaptersRadioButton.Checked", ignoreExistingChaptersRadioButton.Checked);

			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.changeReviewStateCheckBox.Checked", changeReviewStateCheckBox.Checked);
			PersistanceHelper.SaveValue("ImportWordDocumentWizardForm.reviewStateComboBox.SelectedIndex", reviewStateComboBox.SelectedIndex);

			// Currently has an empty body.
			storeChapterTreeState();
		}

		private void storeChapterTreeState()
		{
		}

		/// <summary>
		/// Requests cancellation and polls every 200 ms, pumping messages with DoEvents; IsBusy
		/// only turns false once the completion is dispatched to the UI thread, so waiting without
		/// pumping would never end. The worker stops only when its Cancelable callback is polled.
		/// </summary>
		private void checkStopProcessingBackgroundWorker()
		{
			if (importBackgroundWorker.IsBusy)
			{
				importBackgroundWorker.CancelAsync();
				while (importBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Same cancel-and-wait loop as checkStopProcessingBackgroundWorker, for the structure
		/// worker.
		/// </summary>
		private void checkStopStructureBackgroundWorker()
		{
			if (readingStructureBackgroundWorker.IsBusy)
			{
				readingStructureBackgroundWorker.CancelAsync();
				while (readingStructureBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog
			{
				AddExtension = true,
				DereferenceLinks = true,
				ValidateNames = true,
				Filter = Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_DocumentsWord + "|*.doc;*.docx",
				FilterIndex = 0
			})
			{
				// The shared folder is the first choice; the folder of the current path, if it
				// still exists, overrides it below.
				string folderPath = PrintWithInternetExplorerForm.InitialStoreFolderPath;
				if (!string.IsNullOrEmpty(folderPath) && Directory.Exists(folderPath))
				{
					dialog.InitialDirectory = folderPath;
				}
				if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && Directory.Exists(Path.GetDirectoryName(sourceFilePathTextBox.Text)))
				{
					dialog.InitialDirectory = Path.GetDirectoryName(sourceFilePathTextBox.Text);
				}
				// The current file is preselected only when it still exists.
				if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && File.Exists(sourceFilePathTextBox.Text))
				{
					dialog.FileName = sourceFilePathTextBox.Text;
				}

				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Setting Text also raises sourceFilePathTextBox_EditValueChanged, which sets
					// the refill flag and calls UpdateUI as well.
					sourceFilePathTextBox.Text = dialog.FileName;

					_mustRefillChapterTree = true;

					PrintWithInternetExplorerForm.InitialStoreFolderPath = Path.GetDirectoryName(dialog.FileName);

					_mustRefillChapterTree = true;
					UpdateUI();
				}
			}
		}

		private void sourceFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// A new path invalidates the parsed tree, so the next Next reads the structure again.
			_mustRefillChapterTree = true;
			UpdateUI();
		}

		private void detailedErrorsButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Shows the full trace of the stored error in a text dialog titled with the menu
			// item's caption.
			string detailText = Logger.MakeTraceMessage(_exception);
			using (TextBoxForm dialog = new TextBoxForm())
			{
				dialog.Initialize(detailText, detailedErrorsButton.Caption);
				dialog.ShowDialog(this);
			}
		}

		private void underylingExceptionButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Opens the stored exception object itself for inspection.
			using (ObjectInspectorForm dialog = new ObjectInspectorForm(null, _exception))
			{
				dialog.ShowDialog(this);
			}
		}

		private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (e.Page == errorOccurredWizardPage)
			{
				// Back from the error page goes to the page set by the failing worker, or the
				// destination page when none was set.
				wizardControl.SelectedPage = _backWizardPageAfterError ?? destinationWizardPage;
				e.Handled = true;
				return;
			}
			else if (e.Page == chapterSelectionWizardPage)
			{
				// Skips the fill page, which only shows progress, and returns straight to the
				// source page.
				wizardControl.SelectedPage = sourceSelectWizardPage;
				e.Handled = true;
				return;
			}
		}

		private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (e.Page == sourceSelectWizardPage)
			{
				// e.Handled is set before changing SelectedPage so the wizard does not also
				// perform its own navigation.
				if (_mustRefillChapterTree)
				{
					// Cleared before the read starts; if nothing changes, the next visit goes
					// straight to the chapter page with the earlier tree and checks kept.
					_mustRefillChapterTree = false;

					fillStructureWizardPage.Text = prepareDocumentCheckBox.Checked ? Resources.PrepareAndReadStructure : Resources.ReadStructure;

					e.Handled = true;
					wizardControl.SelectedPage = fillStructureWizardPage;
					coreProcessParseStructure();
					return;
				}
				else
				{
					// Nothing changed since the last read, so the fill page is skipped.
					e.Handled = true;
					wizardControl.SelectedPage = chapterSelectionWizardPage;
					return;
				}
			}
			else if (e.Page == destinationWizardPage)
			{
				e.Handled = true;
				// The processing page is shown first; the worker's completion handler then
				// replaces it with the error or success page.
				wizardControl.SelectedPage = processingWizardPage;
				coreProcessImport();
				return;
			}
		}

		/// <summary>
		/// Snapshot of UI values handed to the structure worker so DoWork never reads controls from
		/// the background thread.
		/// </summary>
		private class StructInfo
		{
			public bool Prepare { get; set; }
			public string WordDocumentFilePath { get; set; }
		}

		private void coreProcessParseStructure()
		{
			// RunWorkerAsync throws if the worker is still busy; the fill page hides Back and Next
			// while it runs.
			readingStructureBackgroundWorker.RunWorkerAsync(new StructInfo()
			{
				Prepare = prepareDocumentCheckBox.Checked,
				WordDocumentFilePath = sourceFilePathTextBox.Text.Trim()
			});
		}

		private void coreProcessImport()
		{
			// Recorded here so the completion handler knows whether the overwrite summary applies.
			_allowExistingChapterHandling = (_parentDocument != null && _parentDocument.Chapters.Count > 0);

			// All values are read on the UI thread; missing parents become ID 0 and prefix and
			// suffix are trimmed.
			WordImportInformation importInfos = new WordImportInformation()
			{
				ReqFolderID = _parentFolder == null ? 0 : _parentFolder.ID,
				ReqChapterID = _parentChapter == null ? 0 : _parentChapter.ID,
				ReqDocumentID = _parentDocument == null ? 0 : _parentDocument.ID,

				WordDocumentFilePath = sourceFilePathTextBox.Text.Trim(),

				ChapterNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
				ChapterNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),

				ExistingChapterHandling = getExistingChapterHandling(),

				InitialReviewState = !reviewStateComboBox.Enabled ? (ReviewItemState?)null : (ReviewItemState?)reviewStateComboBox.SelectedValue
			};

			// Only the Unique keys of the checked tree items are passed, so unchecked headlines
			// are left out of the import.
			importInfos.ChapterHeadlineUniquesToImport.AddRange(wordStructureTree.CheckedItems.Select(i => i.Unique));

			importBackgroundWorker.RunWorkerAsync(importInfos);
		}

		private ExistingChapterHandling getExistingChapterHandling()
		{
			// Without existing chapters the radio state is ignored, since the radios are hidden
			// then.
			if (_parentDocument == null || _parentDocument.Chapters.Count <= 0)
			{
				return ExistingChapterHandling.IgnoreExisting;
			}

			// The three radios share RadioGroupIndex 1; if none is checked this method throws.
			if (overwriteExistingItemsRadioButton.Checked)
			{
				return ExistingChapterHandling.OverwriteExisting;
			}
			else if (skipExistingChaptersRadioButton.Checked)
			{
				return ExistingChapterHandling.SkipExisting;
			}
			else if (ignoreExistingChaptersRadioButton.Checked)
			{
				return ExistingChapterHandling.IgnoreExisting;
			}
			else
			{
				throw new Exception();
			}
		}

		private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			WordImportInformation importInfos = (WordImportInformation)e.Argument;
			// Stored for the completion handler, which reads ExistingChapterHandling from it.
			_importInfos = importInfos;

			// Cancellation is cooperative: the controller calls the Cancelable delegate, which
			// reports Cancel once CancelAsync has set CancellationPending. Any exception ends up
			// in e.Error of RunWorkerCompleted.
			RequirementsWordImportController controller = new RequirementsWordImportController(
				MainHost.Current.CurrentProject,
				new Cancelable(
				delegate (object context)
				{
					return importBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.Continue;
				})
			);
			_importResult = controller.Import(importInfos);
		}

		private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A missing or non-string state hides the status label instead of showing an empty
			// line.
			string state = e.UserState as string;
			if (string.IsNullOrEmpty(state))
			{
				statusLabel.Visible = false;
				statusLabel.Text = string.Empty;
				return;
			}
			statusLabel.Visible = true;
			statusLabel.Text = state;
		}

		private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Both a cancelled worker and a thrown OperationCanceledException close the form with
			// Cancel.
			if (e.Cancelled || e.Error is OperationCanceledException)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}
			if (e.Error != null)
			{
				this._exception = e.Error;
				this.errorTextMemoEdit.Text = e.Error.Message;
				// Null makes Back on the error page return to the destination page, so the user
				// can adjust and start again.
				this._backWizardPageAfterError = null;

				wizardControl.SelectedPage = errorOccurredWizardPage;
				UpdateUI();
				return;
			}

			// On partial failure the label text and icon are replaced with a warning; otherwise
			// the designer's success text stays.
			if (_importResult.ImportErrorCount > 0)
			{
				labelSuccessCount.Text = Resources.SomeChaptersWereNotImported;
				pictureBox2.Image = Resources.sign_warning;
				successWizardPage.Text = Resources.Finished;
			}

			if (_allowExistingChapterHandling && _importInfos.ExistingChapterHandling == ExistingChapterHandling.OverwriteExisting)
			{
				// Ends the current sentence cleanly before appending, e.g. "Import finished." or
				// "Import finished" both become "Import finished. ".
				labelSuccessCount.Text = labelSuccessCount.Text.TrimEnd(' ', '.') + ". ";

				if (_importResult.ReplacedCount <= 0)
				{
					labelSuccessCount.Text += Resources.NoChaptersOverwritten;
				}
				else if (_importResult.ReplacedCount == 1)
				{
					labelSuccessCount.Text += Resources.OneChapterOverwritten;
					if (_importResult.AreReplacedChaptersInUse)
					{
						labelSuccessCount.Text += " " + Resources.ManuallyUpdateRefTestCase;
					}
				}
				else
				{
					// Two or more replaced chapters use the formatted text with the count, e.g. 3.
					labelSuccessCount.Text += string.Format(Resources.MultipleChaptersOverwritten, _importResult.ReplacedCount);
					if (_importResult.AreReplacedChaptersInUse)
					{
						labelSuccessCount.Text += " " + Resources.ManuallyUpdateRefTestCases;
					}
				}
			}

			wizardControl.SelectedPage = successWizardPage;
			UpdateUI();
		}

		private void wizardControl_CancelClick(object sender, CancelEventArgs e)
		{
			// On the two working pages the user must confirm. Yes cancels and waits for the
			// worker, whose completion handler then handles closing; No cancels the event and
			// resets DialogResult to None so the form stays open.
			if (wizardControl.SelectedPage == processingWizardPage)
			{
				if (MyMessageBox.Show(new MyMessageBoxInformation()
				{
					Owner = this,
					Text = Resources.SR_ConfirmCancelCopying,
					Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
					Buttons = MessageBoxButtons.YesNo,
					Icon = MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2
				}) == DialogResult.Yes)
				{
					checkStopProcessingBackgroundWorker();
				}
				else
				{
					e.Cancel = true;
					this.DialogResult = DialogResult.None;
				}
			}
			else if (wizardControl.SelectedPage == fillStructureWizardPage)
			{
				if (MyMessageBox.Show(new MyMessageBoxInformation()
				{
					Owner = this,
					Text = Resources.SR_ConfirmCancelCopying,
					Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
					Buttons = MessageBoxButtons.YesNo,
					Icon = MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2
				}) == DialogResult.Yes)
				{
					checkStopStructureBackgroundWorker();
				}
				else
				{
					e.Cancel = true;
					this.DialogResult = DialogResult.None;
				}
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
				// The Cancel button is shown as Close here, so this path closes the wizard with OK
				// instead of Cancel.
				e.Cancel = true;
				// close wizard
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// Any other page simply closes the wizard as cancelled.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}

			UpdateUI();
		}

		private void testCasesNamePrefixTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void testCasesNameSuffixTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void readingStructureBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			StructInfo structInfo = (StructInfo)e.Argument;

			// Preparation works on the same file path and runs before parsing, so the parse sees
			// the prepared document.
			if (structInfo.Prepare)
			{
				WordDocumentPreparationController controller = new WordDocumentPreparationController(
				MainHost.Current.CurrentProject,
				new Cancelable(
				delegate (object context)
				{
					return readingStructureBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.Continue;
				})
				);
				_preparationResult = controller.Prepare(new WordDocumentPreparationInformation()
				{
					WordDocumentFilePath = structInfo.WordDocumentFilePath,
				});
			}

			// Parsing polls the same cancellation flag, so Cancel works in either phase.
			_structureItems = WordStructureParser.Parse(new Cancelable(
				delegate (object context)
				{
					return readingStructureBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.Continue;
				}),
				structInfo.WordDocumentFilePath
				);
		}

		private void readingStructureBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Same hide-when-empty rule as importBackgroundWorker_ProgressChanged.
			string state = e.UserState as string;
			if (string.IsNullOrEmpty(state))
			{
				readingStructureProgressLabel.Visible = false;
				readingStructureProgressLabel.Text = string.Empty;
				return;
			}
			readingStructureProgressLabel.Visible = true;
			readingStructureProgressLabel.Text = state;
		}

		private void readingStructureBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled || e.Error is OperationCanceledException)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}

			if (e.Error != null)
			{
				this._exception = e.Error;
				this.errorTextMemoEdit.Text = e.Error.Message;
				// A failed read sends Back on the error page to the source page so another file
				// can be chosen.
				this._backWizardPageAfterError = sourceSelectWizardPage;

				wizardControl.SelectedPage = errorOccurredWizardPage;
				UpdateUI();
				return;
			}

			wizardControl.SelectedPage = chapterSelectionWizardPage;
			UpdateUI();

			// The tree is filled only after a successful read, replacing any earlier content.
			fillChapterTree();
		}

		private void fillChapterTree()
		{
			// Every parsed item starts expanded and selected, so by default all chapters are
			// imported.
			wordStructureTree.Fill(_structureItems.ItemsTree);
			wordStructureTree.ExpandAll();
			wordStructureTree.SelectAll();
		}

		private void wordStructureTree_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void prepareDocumentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Preparation changes the structure that is read, so the tree must be read again.
			_mustRefillChapterTree = true;
		}

		private void changeReviewStateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			// Runs after each page switch so the new page's buttons are set.
			UpdateUI();
		}

		private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			// Also runs before the switch completes, so the leaving page is refreshed too.
			UpdateUI();
		}

		private void reviewStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
	}
}
