/*
 * Runs a wizard that imports test cases below a parent test unit from an Excel workbook or a
 * `.xml` file. The user picks a file, then a worksheet or named range with a preview, then
 * source-to-destination associations, and finally a name prefix and suffix. UpdateUI runs on page
 * changes and control edits and decides which navigation buttons each page allows. Page changes
 * refill the table list and binding lists only when the `_mustRefill` flags have been raised. The
 * import copies all control values into an AsyncInformation and runs it on a BackgroundWorker,
 * whose completion handler moves to the success or error page, or closes the form on cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Data;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.References;
using SybeNix.Main.UI.Helper.Style;
using SybeNix.Main.UI.Print;
using SybeNix.ReportRuntime;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.DBAccess.TestUnitsAndCases.TestCases;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
	public partial class NewImportTestCasesFromExcelWizardForm : SybeNix.Main.UI.Helper.Base.ExtendedFormBase
	{
		/// <summary>
		/// Holds the worker's failure so the error page can expose more than the message shown in
		/// the memo.
		/// </summary>
		private Exception _exception;
		private SybeNix.Runtime.Code.BusinessObjects.TestUnitsAndCases.TestUnits.TestUnit _parentTestUnit;
		/// <summary>
		/// Written by the worker thread in DoWork and read only in RunWorkerCompleted, which the
		/// BackgroundWorker raises after DoWork has returned.
		/// </summary>
		private ExcelImportResultInformation _importerResult;
		/// <summary>
		/// Stays false until the first refillTableList call finishes, so that first call skips
		/// storeTableListState.
		/// </summary>
		private bool _everRefilledTableList;
		private bool _everRefilledBindingsLists;
		private bool _isInsideRefillBindingListSources;
		private bool _isInsideFillAssociationOptionsFromList;
		private IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
		private WelcomeWizardPage sourceSelectWizardPage;
		private CompletionWizardPage successWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
		private WizardPage processingWizardPage;
		private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
		private WizardPage errorOccurredWizardPage;
		private PictureBox pictureBox1;
		private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
		private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private WizardPage fieldAssociationsWizardPage;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl1;
		private ExtendedTreeListControl associationsTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSource;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDestination;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl2;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl associationOptionsPanel;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsFormatHtmlMultiLineCheckBox;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsTrimWhiteSpacesCheckBox;
		private TableLayoutPanel tableLayoutPanel3;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl sourceTabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceFieldsTabPage;
		private ExtendedTreeListControl sourceFieldsTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceMacrosTabPage;
		private ExtendedTreeListControl sourceMacrosTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl destinationTabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationFieldsTabPage;
		private ExtendedTreeListControl destinationFieldsTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationAttributesTabPage;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeTypeComboBox;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeNameComboBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl12;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl myPanelControl1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConnect;
		private WizardPage destinationWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTestSuitTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl7;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
		private WizardPage tableSelectionWizardPage;
		private Timer updatePreviewTimer;
		private BackgroundWorker importBackgroundWorker;
		private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
		private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
		private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
		private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceFilePathTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private DataGridView previewGrid;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit rangeRadioButton;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit tableRadioButton;
		private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl tableListView;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl3;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit firstRowContainsHeadlineCheckBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit startRowIndexControl;
		private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit rowCountControl;
		private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit columnCountControl;
		private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit startColumnIndexControl;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit htmlEncodeTextCheckBox;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit detectUrlsCheckBox;
		private PictureBox pictureBox3;
		/// <summary>
		/// Both refill flags start true, so the first visit to each page fills its lists. Choosing
		/// a new file raises both flags again; a new table or mode raises only the bindings flag.
		/// </summary>
		private bool _mustRefillTablesList = true;
		private bool _mustRefillBindingsLists = true;
		public NewImportTestCasesFromExcelWizardForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Sets the parent for the import. It has to be called before the form loads, because
		/// InitiallyFillLists reads `_parentTestUnit` to show the target path.
		/// </summary>
		public void Initialize(TestUnit parentTestUnit)
		{
			_parentTestUnit = parentTestUnit;
		}
		/// <summary>
		/// Each page branch fills up to three nullable flags, and only the flags that get a value
		/// are written back to the current page. Pages that leave a flag null keep whatever that
		/// setting was before. An unknown page throws.
		/// </summary>
		protected override void UpdateUI()
		{
			base.UpdateUI();
			bool? enabled = null;
			bool? visible = null;
			bool? allowFinish = null;
			if (wizardControl.SelectedPage == sourceSelectWizardPage)
			{
				// Only the folder is checked, not the file. For example, `C:\data\new.xlsx` passes
				// while `C:\data` exists. A bare root such as `C:\` gives a null directory name,
				// Directory.Exists returns false, and Next stays disabled.
				enabled = !string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.Directory.Exists(Path.GetDirectoryName(sourceFilePathTextBox.Text));
			}
			else
			{
				if (wizardControl.SelectedPage == tableSelectionWizardPage)
				{
					// Next needs exactly one selected sheet or range and a preview DataTable with
					// at least one row. An empty or missing preview blocks the step.
					enabled = tableListView.SelectedItems.Count == 1 && previewGrid.DataSource is DataTable && ((DataTable)previewGrid.DataSource).Rows.Count > 0;
				}
				else
				{
					if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
					{
						// Connect needs exactly one selected item on whichever source tab is
						// active. On the destination side it needs either one selected field, or a
						// non-blank attribute name that canAddAttributeWithName accepts.
						buttonConnect.Enabled = ((sourceTabControl.SelectedTabPage == sourceFieldsTabPage && sourceFieldsTreeView.Selection.Count == 1) || (sourceTabControl.SelectedTabPage == sourceMacrosTabPage && sourceMacrosTreeView.Selection.Count == 1)) && ((destinationTabControl.SelectedTabPage == destinationFieldsTabPage && destinationFieldsTreeView.Selection.Count == 1) || (destinationTabControl.SelectedTabPage == destinationAttributesTabPage && attributeNameComboBox.Text.Trim().Length > 0 && canAddAttributeWithName(attributeNameComboBox.Text.Trim())));
						buttonRemove.Enabled = associationsTreeView.Selection.Count > 0;
						associationOptionsPanel.Visible = associationsTreeView.Selection.Count > 0;
						// When isStyleFieldName accepts the name, the type combo is locked and
						// forced to its first entry, so the association always carries that
						// default type.
						attributeTypeComboBox.Enabled = !isStyleFieldName(attributeNameComboBox.Text.Trim());
						if (!attributeTypeComboBox.Enabled)
						{
							attributeTypeComboBox.SelectedIndex = 0;
						}
						// The wizard cannot move on until at least one association node exists.
						enabled = associationsTreeView.Nodes.Count > 0;
					}
					else
					{
						if (wizardControl.SelectedPage == destinationWizardPage)
						{
							enabled = true;
						}
						else
						{
							// While the import runs, Next and Back are blocked and only Cancel
							// stays allowed.
							if (wizardControl.SelectedPage == processingWizardPage)
							{
								enabled = false;
								visible = false;
								allowFinish = true;
							}
							else
							{
								if (wizardControl.SelectedPage != errorOccurredWizardPage)
								{
									if (wizardControl.SelectedPage != successWizardPage)
									{
										throw new Exception();
									}
								}
							}
						}
					}
				}
			}
			if (allowFinish.HasValue)
			{
				wizardControl.SelectedPage.AllowCancel = allowFinish.Value;
			}
			if (enabled.HasValue)
			{
				wizardControl.SelectedPage.AllowNext = enabled.Value;
			}
			if (visible.HasValue)
			{
				wizardControl.SelectedPage.AllowBack = visible.Value;
			}
		}
		/// <summary>
		/// Hides Finish on every page and adjusts the remaining buttons for each page. Like
		/// UpdateUI, it throws for a page it does not know.
		/// </summary>
		private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			e.FinishButton.Visible = false;
			if (wizardControl.SelectedPage == sourceSelectWizardPage)
			{
			}
			else
			{
				if (wizardControl.SelectedPage == tableSelectionWizardPage)
				{
				}
				else
				{
					if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
					{
					}
					else
					{
						if (wizardControl.SelectedPage == destinationWizardPage)
						{
							// On the destination page, Next is relabelled Start; it is the step
							// that begins the import.
							e.NextButton.Text = Properties.Resources.SR_Start;
						}
						else
						{
							if (wizardControl.SelectedPage == processingWizardPage)
							{
								e.CancelButton.Visible = true;
								e.PrevButton.Visible = false;
								e.NextButton.Visible = false;
							}
							else
							{
								if (wizardControl.SelectedPage == errorOccurredWizardPage)
								{
								}
								else
								{
									if (wizardControl.SelectedPage == successWizardPage)
									{
										// The success page keeps only the Cancel button,
										// relabelled Close, as the way out.
										e.CancelButton.Visible = true;
										e.CancelButton.Text = Properties.Resources.SR_Close;
										e.PrevButton.Visible = false;
										e.NextButton.Visible = false;
									}
									else
									{
										throw new Exception();
									}
								}
							}
						}
					}
				}
			}
		}
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			// Restores the last file path under the same key that the closing handler saves it to;
			// the current text is passed as the fallback.
			sourceFilePathTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text));
			// With no parent test unit, the target shows the root text instead of a visual path.
			parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty(_parentTestUnit) ? Properties.Resources.SR_ImportTestCasesFromOtherProjectWizardForm_InitiallyFillLists_Root : _parentTestUnit.VisualPath;
		}
		private void importTestCasesFromExcelWizardForm_Load(object sender, EventArgs e)
		{
			// Skipped in the designer so that persisted state and data are not loaded at design
			// time.
			if (!DesignMode)
			{
				WinFormsPersistanceHelper.RestoreState(this);
				CenterToScreen();
				InitiallyFillLists();
				// The order matters: window state is restored before centring, and lists are
				// filled before item values are pushed to controls, so UpdateUI sees the final
				// values.
				FillItemToControls();
				UpdateUI();
			}
		}
		private void importTestCasesFromExcelWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user close is refused while the import is running. Any other close stops the
			// worker if needed and persists the window state, the path, the table list state and
			// the bindings.
			if (e.CloseReason == CloseReason.UserClosing && importBackgroundWorker.IsBusy)
			{
				e.Cancel = true;
			}
			else
			{
				checkStopBackgroundWorker();
				WinFormsPersistanceHelper.SaveState(this);
				PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text);
				storeTableListState();
				storeBindingLists();
			}
		}
		/// <summary>
		/// Everything the worker needs is read from the controls here on the UI thread; DoWork then
		/// uses only this snapshot.
		/// </summary>
		private void coreProcess()
		{
			AsyncInformation arg = buildInfos();
			importBackgroundWorker.RunWorkerAsync(arg);
		}
		private bool useNativeXmlFormat
		{
			get
			{
				// The comparison is ordinal and case-sensitive on the trimmed path, so `a.xml`
				// matches but `a.XML` does not.
				return string.CompareOrdinal(Path.GetExtension(sourceFilePathTextBox.Text.Trim()), ".xml") == 0;
			}
		}
		private AsyncInformation buildInfos()
		{
			AsyncInformation asyncInformation = new AsyncInformation();
			asyncInformation.Project = Host.Current.CurrentProject;
			asyncInformation.ParentTestUnit = _parentTestUnit;
			asyncInformation.SourceFilePath = sourceFilePathTextBox.Text.Trim();
			asyncInformation.FirstRowContainsHeader = firstRowContainsHeadlineCheckBox.Checked;
			asyncInformation.IsRange = rangeRadioButton.Checked;
			// An empty name is passed when nothing is selected.
			asyncInformation.SheetRangeName = ((tableListView.SelectedItems.Count <= 0) ? string.Empty : ((string)tableListView.SelectedItems[0]));
			// The spin-edit values are cast to int, which truncates any fraction.
			asyncInformation.StartColumnIndex = (int)startColumnIndexControl.Value;
			asyncInformation.StartRowIndex = (int)startRowIndexControl.Value;
			asyncInformation.RowCount = (int)rowCountControl.Value;
			asyncInformation.ColumnCount = (int)columnCountControl.Value;
			asyncInformation.TestCaseNamePrefix = testCasesNamePrefixTextBox.Text.Trim();
			asyncInformation.TestCaseNameSuffix = testCasesNameSuffixTextBox.Text.Trim();
			asyncInformation.Associations = getAssociations();
			return asyncInformation;
		}
		/// <summary>
		/// Copies the Tag of every top-level association node, in node order. A Tag of another type
		/// throws InvalidCastException, and a null Tag adds a null entry.
		/// </summary>
		private ExcelImportAssociationInformationCollection getAssociations()
		{
			ExcelImportAssociationInformationCollection excelImportAssociationInformationCollection = new ExcelImportAssociationInformationCollection();
			excelImportAssociationInformationCollection.AddRange(associationsTreeView.Nodes.Cast<TreeListNode>().Select((TreeListNode item) => (ExcelImportAssociationInformation)item.Tag));
			return excelImportAssociationInformationCollection;
		}
		private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The native XML importer receives only the parent, file and name affixes. Sheet,
			// range, header, row and column settings and the associations are used only by the
			// Excel importer.
			AsyncInformation asyncInformation = (AsyncInformation)e.Argument;
			if (asyncInformation.UseNativeXmlFormat)
			{
				TestCaseNativeXmlImporter testCaseNativeXmlImporter = new TestCaseNativeXmlImporter(asyncInformation.Project);
				// An exception thrown by either importer is caught by the BackgroundWorker and
				// shows up as `e.Error` in RunWorkerCompleted; `_importerResult` then keeps its
				// previous value.
				_importerResult = testCaseNativeXmlImporter.Import(asyncInformation.ParentTestUnit, new FileInfo(asyncInformation.SourceFilePath), asyncInformation.TestCaseNamePrefix, asyncInformation.TestCaseNameSuffix);
			}
			else
			{
				TestCaseExcelImporter testCaseExcelImporter = new TestCaseExcelImporter(asyncInformation.Project);
				_importerResult = testCaseExcelImporter.Import(asyncInformation.ParentTestUnit, asyncInformation.SheetRangeName, asyncInformation.IsRange, asyncInformation.FirstRowContainsHeader, asyncInformation.StartRowIndex, asyncInformation.StartColumnIndex, asyncInformation.RowCount, asyncInformation.ColumnCount, new FileInfo(asyncInformation.SourceFilePath), asyncInformation.Associations, asyncInformation.TestCaseNamePrefix, asyncInformation.TestCaseNameSuffix);
			}
		}
		private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Progress text comes in as UserState. A null, empty or non-string state hides the
			// status label and clears its text.
			string text = e.UserState as string;
			if (string.IsNullOrEmpty(text))
			{
				statusLabel.Visible = false;
				statusLabel.Text = string.Empty;
			}
			else
			{
				statusLabel.Visible = true;
				statusLabel.Text = text;
			}
		}
		private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run, or an OperationCanceledException from the importer, closes the
			// dialog with Cancel instead of showing the error page.
			if (e.Cancelled || e.Error is OperationCanceledException)
			{
				base.DialogResult = DialogResult.Cancel;
				Close();
			}
			else
			{
				// The error is checked before `_importerResult` is read, because after a failure
				// the result was never assigned.
				if (e.Error != null)
				{
					_exception = e.Error;
					errorTextMemoEdit.Text = e.Error.Message;
					wizardControl.SelectedPage = errorOccurredWizardPage;
					UpdateUI();
				}
				else
				{
					// A count above zero is formatted into the success text; zero gets a separate
					// message.
					if (_importerResult.ImportedRowCount > 0)
					{
						labelSuccessCount.Text = string.Format(Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument, _importerResult.ImportedRowCount);
					}
					else
					{
						labelSuccessCount.Text = Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument2;
					}
					wizardControl.SelectedPage = successWizardPage;
					UpdateUI();
				}
			}
		}
		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.AddExtension = true;
			openFileDialog.DereferenceLinks = true;
			openFileDialog.ValidateNames = true;
			// The filter is built from display-name/pattern pairs: workbooks as `*.xls;*.xlsx` and
			// exchange files as `*.xml`.
			openFileDialog.Filter = Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_DocumentsXlsxlsx + "|*.xls;*.xlsx|" + Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_ZetaDataExchangeFiles + "|*.xml";
			openFileDialog.FilterIndex = 0;
			string initialStoreFolderPath;
			try
			{
				initialStoreFolderPath = PrintButton.InitialStoreFolderPath;
				// The shared folder path is only a first guess. The folder of the current path,
				// when it exists, overrides it on the next step.
				if (!string.IsNullOrEmpty(initialStoreFolderPath) && System.IO.Directory.Exists(initialStoreFolderPath))
				{
					openFileDialog.InitialDirectory = initialStoreFolderPath;
				}
				if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.Directory.Exists(Path.GetDirectoryName(sourceFilePathTextBox.Text)))
				{
					openFileDialog.InitialDirectory = Path.GetDirectoryName(sourceFilePathTextBox.Text);
				}
				// The file name is preset only when the file itself exists.
				if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.File.Exists(sourceFilePathTextBox.Text))
				{
					openFileDialog.FileName = sourceFilePathTextBox.Text;
				}
				if (openFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					sourceFilePathTextBox.Text = openFileDialog.FileName;
					// Stores the chosen folder back into the shared PrintButton path, so later
					// file dialogs can start there.
					PrintButton.InitialStoreFolderPath = Path.GetDirectoryName(openFileDialog.FileName);
					// A new file invalidates both the sheet/range list and the bindings, so the
					// next page change reloads them.
					_mustRefillTablesList = true;
					_mustRefillBindingsLists = true;
					UpdateUI();
				}
			}
			finally
			{
				// The finally block disposes the dialog even when showing it throws.
				if (openFileDialog != null)
				{
					openFileDialog.Dispose();
				}
			}
		}
		private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			UpdateUI();
		}
		private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			// UpdateUI runs both before and after the redirect and refill logic, so the flags
			// reflect the page that is finally chosen.
			UpdateUI();
			if (e.PrevPage == sourceSelectWizardPage && e.Page == tableSelectionWizardPage)
			{
				// For an `.xml` source, going forward from file selection to table selection
				// changes the target to the destination page and sets Cancel.
				if (useNativeXmlFormat)
				{
					e.Page = destinationWizardPage;
					e.Cancel = true;
				}
			}
			else
			{
				// For an `.xml` source, going back from destination to field associations changes
				// the target to the file page and sets Cancel.
				if (e.PrevPage == destinationWizardPage && e.Page == fieldAssociationsWizardPage && useNativeXmlFormat)
				{
					e.Page = sourceSelectWizardPage;
					e.Cancel = true;
				}
			}
			if (e.Page == tableSelectionWizardPage)
			{
				// The flag is cleared before refilling, so any refill triggered during
				// refillTableList does not see it still set.
				if (_mustRefillTablesList)
				{
					_mustRefillTablesList = false;
					// When neither mode is checked, it defaults to worksheet mode so
					// refillTableList has a list of names to read.
					if (!tableRadioButton.Checked && !rangeRadioButton.Checked)
					{
						tableRadioButton.Checked = true;
					}
					refillTableList();
				}
			}
			else
			{
				if (e.Page == fieldAssociationsWizardPage && _mustRefillBindingsLists)
				{
					_mustRefillBindingsLists = false;
					refillBindingListSources();
				}
			}
			UpdateUI();
		}
		private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
		{
		}
		/// <summary>
		/// A different sheet or range invalidates the bindings built from it and starts a preview
		/// update.
		/// </summary>
		private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			_mustRefillBindingsLists = true;
			UpdateUI();
			startUpdatePreview();
		}
		/// <summary>
		/// The tableRadioButton and rangeRadioButton handlers do the same work: the list is
		/// refilled from the chosen mode, the bindings are invalidated and the preview is
		/// restarted.
		/// </summary>
		private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			_mustRefillBindingsLists = true;
			UpdateUI();
			refillTableList();
			startUpdatePreview();
		}
		private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			_mustRefillBindingsLists = true;
			UpdateUI();
			refillTableList();
			startUpdatePreview();
		}
		/// <summary>
		/// Reads worksheet names in table mode and named-range names otherwise. It then rebuilds
		/// the list and tries to keep the previous selection.
		/// </summary>
		private void refillTableList()
		{
			string[] array = tableRadioButton.Checked ? TestCaseExcelImporter.GetWorkbookWorksheetNames(sourceFilePathTextBox.Text) : TestCaseExcelImporter.GetWorkbookNamedRangesNames(sourceFilePathTextBox.Text);
			// The current selection is captured before Clear, because clearing drops it.
			string text = (tableListView.SelectedItems.Count > 0) ? ((string)tableListView.SelectedItems[0]) : string.Empty;
			tableListView.Items.Clear();
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text2 = array2[i];
				int num = tableListView.Items.Add(text2);
				// Re-selects the entry whose name matches the earlier selection, ignoring case.
				// For example, `Sheet1` selected before matches a re-read `SHEET1`.
				if (!string.IsNullOrEmpty(text) && string.Compare(text, text2, StringComparison.OrdinalIgnoreCase) == 0)
				{
					tableListView.SelectedIndex = num;
				}
			}
			// If nothing matched, it falls back to the first entry; an empty list stays
			// unselected.
			if (tableListView.SelectedItems.Count <= 0 && tableListView.Items.Count > 0)
			{
				tableListView.SelectedIndex = 0;
			}
			// The first refill skips storing, so the state is stored only from a list that has
			// already been filled once. restoreTableListState runs on every refill.
			if (_everRefilledTableList)
			{
				storeTableListState();
			}
			_everRefilledTableList = true;
			restoreTableListState();
			UpdateUI();
		}
	}
}
