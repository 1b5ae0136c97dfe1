/*
 * A four-page wizard that lets the user pick a Word file and runs a
 * WordDocumentPreparationController on it in a BackgroundWorker. It then shows a success page or
 * an error page. UpdateUI and wizardControl_CustomizeCommandButtons both branch on the selected
 * page to set navigation rights and button visibility. Next on the source page starts the worker,
 * and RunWorkerCompleted sends the user to the success page, to the error page, or closes the form
 * on cancellation. The chosen path and window state are restored on load and saved on closing.
 * _exception and _importResult carry the worker's outcome to the UI thread.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation;

namespace SybeNix.Main.Requirements.WordDocumentPreparation;

public class PrepareWordDocumentWizardForm : ExtendedFormBase
{
	#region Fields

	/// <summary>
	/// Page that Back on the error page returns to. When it is null, Back falls back to the source
	/// page, and the completion handler resets it to null before showing errors.
	/// </summary>
	private DevExpress.XtraWizard.BaseWizardPage _backWizardPageAfterError;

	/// <summary>
	/// Error reported by the worker. Both option-menu handlers on the error page read it.
	/// </summary>
	private Exception _exception;

	/// <summary>
	/// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
	/// after the worker has finished.
	/// </summary>
	private WordDocumentPreparationResult _importResult;

	private ReqFolder _parentFolder;

	private ReqDocument _parentDocument;

	#endregion

	#region Constructors

	public PrepareWordDocumentWizardForm()
	{
		InitializeComponent();
	}

	#endregion

	#region Public methods

	/// <summary>
	/// Stores the parent folder and document before the form is shown.
	/// </summary>
	public void Initialize(ReqFolder parentFolder, ReqDocument parentDocument)
	{
		_parentFolder = parentFolder;
		_parentDocument = parentDocument;
	}

	#endregion

	#region Private methods 

	#region GUI

	/// <summary>
	/// Each nullable flag means "leave this setting alone". Only flags given a value are written to
	/// the selected page, so the source page changes AllowNext only.
	/// </summary>
	public override void UpdateUI()
	{
		base.UpdateUI();

		bool? allowNext = null;
		bool? allowBack = null;
		bool? allowCancel = null;

		if (wizardControl.SelectedPage == sourceSelectWizardPage)
		{
			// Checks only that the folder of the path exists. For "a.docx", GetDirectoryName
			// returns an empty string and Directory.Exists("") is false, so Next stays disabled.
			allowNext = !string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sourceFilePathTextBox.Text));
		}
		else if (wizardControl.SelectedPage == processingWizardPage)
		{
			allowNext = false;
			allowBack = false;
			allowCancel = true;
		}
		else if (wizardControl.SelectedPage == errorOccurredWizardPage)
		{
			allowNext = false;
		}
		else if (wizardControl.SelectedPage == successWizardPage)
		{
			// ok
		}
		else
		{
			// Any page other than the four known ones throws. A new page needs a branch here and
			// in wizardControl_CustomizeCommandButtons.
			throw new Exception();
		}

		if (allowCancel != null)
			wizardControl.SelectedPage.AllowCancel = (bool)allowCancel;
		if (allowNext != null)
			wizardControl.SelectedPage.AllowNext = (bool)allowNext;
		if (allowBack != null)
			wizardControl.SelectedPage.AllowBack = (bool)allowBack;
	}

	/// <summary>
	/// Finish is always hidden. On the success page the Cancel button is relabelled Close, and
	/// wizardControl_CancelClick turns it into an OK close.
	/// </summary>
	private void wizardControl_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
	{
		e.FinishButton.Visible = false;

		if (wizardControl.SelectedPage == sourceSelectWizardPage)
		{
			e.PrevButton.Visible = false;
			e.NextButton.Text = SybeNix.Main.Properties.Resources.SR_Start;
		}
		else if (wizardControl.SelectedPage == sourceSelectWizardPage)
		{
			// default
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
			e.CancelButton.Text = SybeNix.Main.Properties.Resources.SR_Close;
			e.PrevButton.Visible = false;
			e.NextButton.Visible = false;
		}
		else
		{
			throw new Exception();
		}
	}

	/// <summary>
	/// Do things that need to done before the form is displayed (e.g. restoring GUI state, loading lists for grids...)
	/// </summary>
	protected override void InitiallyFillLists()
	{
		base.InitiallyFillLists();

		// Restores the last path under a fixed key, falling back to the current text. FormClosing
		// saves it under the same key.
		sourceFilePathTextBox.Text = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToString(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("PrepareWordDocumentWizardForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text));
	}

	#endregion

	#region Form event handlers

	private void PrepareWordDocumentWizardForm_Load(object sender, System.EventArgs e)
	{
		// Skips persistence and list filling while the designer hosts the form.
		if (!DesignMode)
		{
			Ralvenor.VoyagerLibrary.WinForms.Persistance.WinFormsPersistanceHelper.RestoreState(this);

			// Window should be a on top of parent window and centered

			CenterToParent();

			// The path must be restored before UpdateUI runs, so that Next enablement reflects the
			// restored path.
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}
	}

	private void PrepareWordDocumentWizardForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// A user close is refused while the worker runs, which leaves the confirmed Cancel button
		// as the way out. Other close reasons fall through and stop the worker first.
		if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && importBackgroundWorker.IsBusy)
		{
			e.Cancel = true;
			return;
		}

		checkStopProcessingBackgroundWorker();

		Ralvenor.VoyagerLibrary.WinForms.Persistance.WinFormsPersistanceHelper.SaveState(this);

		Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("PrepareWordDocumentWizardForm.sourceFilePathTextBox.Text", sourceFilePathTextBox.Text);

		storeChapterTreeState();
	}

	private void storeChapterTreeState()
	{
	}

	/// <summary>
	/// Requests cancellation, then polls every 200 ms until the worker stops. Cancellation only
	/// takes effect when the controller consults the Cancelable built in DoWork.
	/// </summary>
	private void checkStopProcessingBackgroundWorker()
	{
		if (importBackgroundWorker.IsBusy)
		{
			importBackgroundWorker.CancelAsync();

			while (importBackgroundWorker.IsBusy)
			{
				System.Threading.Thread.Sleep(200);
				// IsBusy clears only once completion is marshaled back to the UI thread, so
				// pumping messages here keeps the loop from waiting forever.
				Application.DoEvents();
			}
		}
	}

	private void buttonBrowseForFile_Click(object sender, EventArgs e)
	{
		using (var dlg = new OpenFileDialog()
		{
			AddExtension = true,
			DereferenceLinks = true,
			ValidateNames = true,
			Filter = $@"{ Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_DocumentsWord }|*.doc;*.docx",
			FilterIndex = 0,
		})
		{
			// The starting folder is shared with PrintWithInternetExplorerForm through a static
			// property. The folder of the current path overrides it when that folder exists, and
			// the picked folder is written back.
			string initialStoreFolderPath = SybeNix.Main.Print.PrintWithInternetExplorerForm.InitialStoreFolderPath;

			if (!string.IsNullOrEmpty(initialStoreFolderPath) && System.IO.Directory.Exists(initialStoreFolderPath))
				dlg.InitialDirectory = initialStoreFolderPath;

			if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sourceFilePathTextBox.Text)))
				dlg.InitialDirectory = System.IO.Path.GetDirectoryName(sourceFilePathTextBox.Text);

			// Preselects the file only if it still exists.
			if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text) && System.IO.File.Exists(sourceFilePathTextBox.Text))
				dlg.FileName = sourceFilePathTextBox.Text;

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				sourceFilePathTextBox.Text = dlg.FileName;
				SybeNix.Main.Print.PrintWithInternetExplorerForm.InitialStoreFolderPath = System.IO.Path.GetDirectoryName(dlg.FileName);

				UpdateUI();
			}
		}
	}

	private void sourceFilePathTextBox_EditValueChanged(object sender, System.EventArgs e)
	{
		UpdateUI();
	}

	private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		// Shows the full trace of the stored exception in a text dialog titled with the button
		// caption.
		string text = Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(_exception);
		using (var dlg = new SybeNix.Main.Helper.TextBoxForm())
		{
			dlg.Initialize(text, detailedErrorsButton.Caption);
			dlg.ShowDialog(this);
		}
	}

	private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		var exception = _exception;
		using (var dlg = new SybeNix.Main.Helper.ObjectInspectorForm(null, exception))
		{
			dlg.ShowDialog(this);
		}
	}

	#endregion

	#region Wizard control

	private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
	{
		if (e.Page == errorOccurredWizardPage)
		{
			// Handled stops the wizard's default Back navigation so the explicit target is kept.
			wizardControl.SelectedPage = _backWizardPageAfterError ?? sourceSelectWizardPage;

			e.Handled = true;
		}
	}

	private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
	{
		if (e.Page == sourceSelectWizardPage)
		{
			// Marked handled so the wizard does not advance on its own. The page is switched
			// explicitly before the worker starts.
			e.Handled = true;

			wizardControl.SelectedPage = processingWizardPage;

			coreProcessImport();
		}
	}

	#endregion

	#region CoreProcessImport

	private void coreProcessImport()
	{
		var wordPreparationInformation = new WordDocumentPreparationInformation()
		{
			WordDocumentFilePath = sourceFilePathTextBox.Text.Trim(),
		};

		importBackgroundWorker.RunWorkerAsync(wordPreparationInformation);
	}

	#region Background worker

	private void importBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		var prepareInformation = (WordDocumentPreparationInformation)e.Argument;

		// The delegate runs during Prepare and maps CancellationPending to Cancel or Continue.
		// This is the only route by which CancelAsync reaches the controller.
		var controller = new WordDocumentPreparationController(SybeNix.Main.AppHost.MainHost.Current.CurrentProject, new Ralvenor.VoyagerLibrary.Common.IO.Cancelable((object state_) => importBackgroundWorker.CancellationPending ? Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Cancel : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Continue));
		// An exception thrown by Prepare arrives in RunWorkerCompleted as e.Error.
		_importResult = controller.Prepare(prepareInformation);
	}

	private void importBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
	{
		// A null, empty or non-string state hides the status label and clears its text.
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

	private void importBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
		// A cancelled run, whether flagged by the worker or surfaced as an
		// OperationCanceledException from the controller, closes the form with Cancel.
		if (e.Cancelled || e.Error is OperationCanceledException)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
			return;
		}
		else if (e.Error != null)
		{
			// Kept for the detailed-trace and inspector menu items. The memo shows only the
			// message.
			_exception = e.Error;

			errorTextMemoEdit.Text = e.Error.Message;

			_backWizardPageAfterError = null;

			wizardControl.SelectedPage = errorOccurredWizardPage;

			UpdateUI();
		}
		else
		{
			// abort if no processable items found i.e. info message with warning icon and OK button:

			if (_importResult.ProcessedItemCount <= 0)
			{
				// A result with zero or fewer processed items still reaches the success page, but
				// with a warning icon, a "no processable items" text and a changed page title.
				labelSuccessCount.Text = SybeNix.Main.Properties.Resources.NoProcessableItemsFound;
				pictureBox2.Image = Properties.Resources.sign_warning;
				successWizardPage.Text = Properties.Resources.Finished;
			}

			wizardControl.SelectedPage = successWizardPage;

			UpdateUI();
		}
	}

	#endregion Background worker

	#endregion

	/// <summary>
	/// On the processing page, Cancel asks for confirmation first. On the success page the button
	/// acts as Close with OK. Elsewhere it closes with Cancel.
	/// </summary>
	private void wizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if (wizardControl.SelectedPage == processingWizardPage)
		{
			if (ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
			{
				Owner = this,
				Text = Properties.Resources.SR_ConfirmCancelCopying,
				Caption = string.Format("SybeNix Management {0}", SybeNix.AppVersion.AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2,
			}) == DialogResult.Yes)
			{
				// Blocks until the worker has stopped. Its completion handler may close the form
				// with Cancel.
				checkStopProcessingBackgroundWorker();
			}
			else
			{
				// Declining the confirmation keeps the wizard on the processing page.
				e.Cancel = true;

				// Clears any dialog result so the form stays open.
				DialogResult = System.Windows.Forms.DialogResult.None;
			}
		}
		else if (wizardControl.SelectedPage == successWizardPage)
		{
			// Suppresses the wizard's own cancel handling, because this branch closes the form
			// itself with OK.
			e.Cancel = true;

			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		else
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		UpdateUI();
	}

	#endregion

	#region Designer

	private System.ComponentModel.IContainer components;
	private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
	private DevExpress.XtraWizard.WelcomeWizardPage sourceSelectWizardPage;
	private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
	private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceFilePathTextBox;
	private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
	private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
	private System.Windows.Forms.PictureBox pictureBox2;
	private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
	private DevExpress.XtraWizard.WizardPage processingWizardPage;
	private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
	private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
	private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
	private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
	private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControl3;
	private DevExpress.XtraBars.BarDockControl barDockControl4;
	private DevExpress.XtraBars.BarDockControl barDockControl2;
	private DevExpress.XtraBars.BarDockControl barDockControl1;
	private DevExpress.XtraBars.BarDockControl barDockControl5;
	private DevExpress.XtraBars.BarDockControl barDockControl6;
	private DevExpress.XtraBars.BarDockControl barDockControl7;
	private DevExpress.XtraBars.BarDockControl barDockControl8;
	private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
	private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
	private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
	private DevExpress.XtraBars.BarManager barManager;
	private System.ComponentModel.BackgroundWorker importBackgroundWorker;
	private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
	private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
	private DevExpress.Utils.ImageCollection htmlImages;

	/// <summary>
	/// Disposes the designer container, which owns the image collection, popup menu and bar
	/// manager.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls. Pages are registered in the order source, processing, error, success.
	/// The worker is set to report progress and support cancellation, and all wizard, worker and
	/// form events are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareWordDocumentWizardForm));
		wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
		sourceSelectWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
		buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
		sourceFilePathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
		myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
		htmlImages = new DevExpress.Utils.ImageCollection(components);
		labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
		successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
		pictureBox2 = new System.Windows.Forms.PictureBox();
		labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
		processingWizardPage = new DevExpress.XtraWizard.WizardPage();
		progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
		statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
		errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
		optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
		optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
		detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
		underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
		barManager = new DevExpress.XtraBars.BarManager(components);
		barDockControl5 = new DevExpress.XtraBars.BarDockControl();
		barDockControl6 = new DevExpress.XtraBars.BarDockControl();
		barDockControl7 = new DevExpress.XtraBars.BarDockControl();
		barDockControl8 = new DevExpress.XtraBars.BarDockControl();
		errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
		barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		barDockControl3 = new DevExpress.XtraBars.BarDockControl();
		barDockControl4 = new DevExpress.XtraBars.BarDockControl();
		barDockControl2 = new DevExpress.XtraBars.BarDockControl();
		barDockControl1 = new DevExpress.XtraBars.BarDockControl();
		importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
		panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
		((System.ComponentModel.ISupportInitialize)wizardControl).BeginInit();
		wizardControl.SuspendLayout();
		sourceSelectWizardPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)sourceFilePathTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)htmlImages).BeginInit();
		successWizardPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		processingWizardPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties).BeginInit();
		errorOccurredWizardPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)optionsPopupMenu).BeginInit();
		((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
		((System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
		panelControl1.SuspendLayout();
		SuspendLayout();
		// 
		// wizardControl
		// 
		resources.ApplyResources(wizardControl, "wizardControl");
		wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
		wizardControl.AllowTransitionAnimation = false;
		wizardControl.Controls.Add(sourceSelectWizardPage);
		wizardControl.Controls.Add(successWizardPage);
		wizardControl.Controls.Add(processingWizardPage);
		wizardControl.Controls.Add(errorOccurredWizardPage);
		wizardControl.Name = "wizardControl";
		wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			sourceSelectWizardPage,
			processingWizardPage,
			errorOccurredWizardPage,
			successWizardPage});
		wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
		wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(wizardControl_CancelClick);
		wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(wizardControl_NextClick);
		wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(wizardControl_PrevClick);
		wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(wizardControl_CustomizeCommandButtons);
		// 
		// sourceSelectWizardPage
		// 
		resources.ApplyResources(sourceSelectWizardPage, "sourceSelectWizardPage");
		sourceSelectWizardPage.Controls.Add(buttonBrowseForFile);
		sourceSelectWizardPage.Controls.Add(sourceFilePathTextBox);
		sourceSelectWizardPage.Controls.Add(myLabelControl1);
		sourceSelectWizardPage.Controls.Add(labelControl14);
		sourceSelectWizardPage.Name = "sourceSelectWizardPage";
		// 
		// buttonBrowseForFile
		// 
		resources.ApplyResources(buttonBrowseForFile, "buttonBrowseForFile");
		buttonBrowseForFile.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonBrowseForFile.Appearance.Font");
		buttonBrowseForFile.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonBrowseForFile.Appearance.GradientMode");
		buttonBrowseForFile.Appearance.Image = (System.Drawing.Image)resources.GetObject("buttonBrowseForFile.Appearance.Image");
		buttonBrowseForFile.Appearance.Options.UseFont = true;
		buttonBrowseForFile.Name = "buttonBrowseForFile";
		buttonBrowseForFile.WantDrawFocusRectangle = true;
		buttonBrowseForFile.Click += new System.EventHandler(buttonBrowseForFile_Click);
		// 
		// sourceFilePathTextBox
		// 
		resources.ApplyResources(sourceFilePathTextBox, "sourceFilePathTextBox");
		sourceFilePathTextBox.Name = "sourceFilePathTextBox";
		sourceFilePathTextBox.Properties.AccessibleDescription = resources.GetString("sourceFilePathTextBox.Properties.AccessibleDescription");
		sourceFilePathTextBox.Properties.AccessibleName = resources.GetString("sourceFilePathTextBox.Properties.AccessibleName");
		sourceFilePathTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Font");
		sourceFilePathTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("sourceFilePathTextBox.Properties.Appearance.GradientMode");
		sourceFilePathTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Image");
		sourceFilePathTextBox.Properties.Appearance.Options.UseFont = true;
		sourceFilePathTextBox.Properties.NullValuePrompt = resources.GetString("sourceFilePathTextBox.Properties.NullValuePrompt");
		sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue");
		sourceFilePathTextBox.Properties.ReadOnly = true;
		sourceFilePathTextBox.UseOptimizedRendering = true;
		sourceFilePathTextBox.EditValueChanged += new System.EventHandler(sourceFilePathTextBox_EditValueChanged);
		// 
		// myLabelControl1
		// 
		resources.ApplyResources(myLabelControl1, "myLabelControl1");
		myLabelControl1.AllowHtmlString = true;
		myLabelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl1.Appearance.Font");
		myLabelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl1.Appearance.GradientMode");
		myLabelControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.Image");
		myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		myLabelControl1.HtmlImages = htmlImages;
		myLabelControl1.Name = "myLabelControl1";
		// 
		// htmlImages
		// 
		htmlImages.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("htmlImages.ImageStream");
		htmlImages.Images.SetKeyName(0, "information");
		// 
		// labelControl14
		// 
		resources.ApplyResources(labelControl14, "labelControl14");
		labelControl14.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl14.Appearance.Font");
		labelControl14.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelControl14.Appearance.GradientMode");
		labelControl14.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelControl14.Appearance.Image");
		labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		labelControl14.Name = "labelControl14";
		// 
		// successWizardPage
		// 
		resources.ApplyResources(successWizardPage, "successWizardPage");
		successWizardPage.Controls.Add(pictureBox2);
		successWizardPage.Controls.Add(labelSuccessCount);
		successWizardPage.Name = "successWizardPage";
		// 
		// pictureBox2
		// 
		resources.ApplyResources(pictureBox2, "pictureBox2");
		pictureBox2.BackColor = System.Drawing.Color.Transparent;
		pictureBox2.Name = "pictureBox2";
		pictureBox2.TabStop = false;
		// 
		// labelSuccessCount
		// 
		resources.ApplyResources(labelSuccessCount, "labelSuccessCount");
		labelSuccessCount.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelSuccessCount.Appearance.Font");
		labelSuccessCount.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelSuccessCount.Appearance.GradientMode");
		labelSuccessCount.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.Image");
		labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		labelSuccessCount.Name = "labelSuccessCount";
		// 
		// processingWizardPage
		// 
		resources.ApplyResources(processingWizardPage, "processingWizardPage");
		processingWizardPage.Controls.Add(progressBarMarquee);
		processingWizardPage.Controls.Add(statusLabel);
		processingWizardPage.Name = "processingWizardPage";
		// 
		// progressBarMarquee
		// 
		resources.ApplyResources(progressBarMarquee, "progressBarMarquee");
		progressBarMarquee.Name = "progressBarMarquee";
		progressBarMarquee.Properties.AccessibleDescription = resources.GetString("progressBarMarquee.Properties.AccessibleDescription");
		progressBarMarquee.Properties.AccessibleName = resources.GetString("progressBarMarquee.Properties.AccessibleName");
		progressBarMarquee.Properties.AutoHeight = (bool)resources.GetObject("progressBarMarquee.Properties.AutoHeight");
		// 
		// statusLabel
		// 
		resources.ApplyResources(statusLabel, "statusLabel");
		statusLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("statusLabel.Appearance.Font");
		statusLabel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("statusLabel.Appearance.GradientMode");
		statusLabel.Appearance.Image = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.Image");
		statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		statusLabel.Name = "statusLabel";
		// 
		// errorOccurredWizardPage
		// 
		resources.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
		errorOccurredWizardPage.Controls.Add(optionsButton);
		errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
		errorOccurredWizardPage.Controls.Add(barDockControlLeft);
		errorOccurredWizardPage.Controls.Add(barDockControlRight);
		errorOccurredWizardPage.Controls.Add(barDockControlBottom);
		errorOccurredWizardPage.Controls.Add(barDockControlTop);
		errorOccurredWizardPage.Controls.Add(barDockControl3);
		errorOccurredWizardPage.Controls.Add(barDockControl4);
		errorOccurredWizardPage.Controls.Add(barDockControl2);
		errorOccurredWizardPage.Controls.Add(barDockControl1);
		errorOccurredWizardPage.Controls.Add(barDockControl7);
		errorOccurredWizardPage.Controls.Add(barDockControl8);
		errorOccurredWizardPage.Controls.Add(barDockControl6);
		errorOccurredWizardPage.Controls.Add(barDockControl5);
		errorOccurredWizardPage.Name = "errorOccurredWizardPage";
		// 
		// optionsButton
		// 
		resources.ApplyResources(optionsButton, "optionsButton");
		optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("optionsButton.Appearance.Font");
		optionsButton.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("optionsButton.Appearance.GradientMode");
		optionsButton.Appearance.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Appearance.Image");
		optionsButton.Appearance.Options.UseFont = true;
		optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
		optionsButton.DropDownControl = optionsPopupMenu;
		optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
		optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		optionsButton.Name = "optionsButton";
		// 
		// optionsPopupMenu
		// 
		optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(detailedErrorsButton),
			new DevExpress.XtraBars.LinkPersistInfo(underylingExceptionButton)});
		optionsPopupMenu.Manager = barManager;
		optionsPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode");
		optionsPopupMenu.MenuAppearance.HeaderItemAppearance.Image = (System.Drawing.Image)resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.Image");
		optionsPopupMenu.Name = "optionsPopupMenu";
		// 
		// detailedErrorsButton
		// 
		resources.ApplyResources(detailedErrorsButton, "detailedErrorsButton");
		detailedErrorsButton.Id = 0;
		detailedErrorsButton.ImageIndex = 1;
		detailedErrorsButton.Name = "detailedErrorsButton";
		detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(detailedErrorsButton_ItemClick);
		// 
		// underylingExceptionButton
		// 
		resources.ApplyResources(underylingExceptionButton, "underylingExceptionButton");
		underylingExceptionButton.Id = 1;
		underylingExceptionButton.ImageIndex = 0;
		underylingExceptionButton.Name = "underylingExceptionButton";
		underylingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(underylingExceptionButton_ItemClick);
		// 
		// barManager
		// 
		barManager.DockControls.Add(barDockControl5);
		barManager.DockControls.Add(barDockControl6);
		barManager.DockControls.Add(barDockControl7);
		barManager.DockControls.Add(barDockControl8);
		barManager.Form = errorOccurredWizardPage;
		barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			detailedErrorsButton,
			underylingExceptionButton});
		barManager.MaxItemId = 5;
		// 
		// barDockControl5
		// 
		resources.ApplyResources(barDockControl5, "barDockControl5");
		barDockControl5.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl5.Appearance.GradientMode");
		barDockControl5.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl5.Appearance.Image");
		barDockControl5.CausesValidation = false;
		// 
		// barDockControl6
		// 
		resources.ApplyResources(barDockControl6, "barDockControl6");
		barDockControl6.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl6.Appearance.GradientMode");
		barDockControl6.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl6.Appearance.Image");
		barDockControl6.CausesValidation = false;
		// 
		// barDockControl7
		// 
		resources.ApplyResources(barDockControl7, "barDockControl7");
		barDockControl7.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl7.Appearance.GradientMode");
		barDockControl7.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl7.Appearance.Image");
		barDockControl7.CausesValidation = false;
		// 
		// barDockControl8
		// 
		resources.ApplyResources(barDockControl8, "barDockControl8");
		barDockControl8.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl8.Appearance.GradientMode");
		barDockControl8.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl8.Appearance.Image");
		barDockControl8.CausesValidation = false;
		// 
		// errorTextMemoEdit
		// 
		resources.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
		errorTextMemoEdit.Name = "errorTextMemoEdit";
		errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
		errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
		errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font");
		errorTextMemoEdit.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode");
		errorTextMemoEdit.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image");
		errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
		errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
		errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue");
		errorTextMemoEdit.UseOptimizedRendering = true;
		// 
		// barDockControlLeft
		// 
		resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
		barDockControlLeft.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlLeft.Appearance.GradientMode");
		barDockControlLeft.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlLeft.Appearance.Image");
		barDockControlLeft.CausesValidation = false;
		// 
		// barDockControlRight
		// 
		resources.ApplyResources(barDockControlRight, "barDockControlRight");
		barDockControlRight.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlRight.Appearance.GradientMode");
		barDockControlRight.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlRight.Appearance.Image");
		barDockControlRight.CausesValidation = false;
		// 
		// barDockControlBottom
		// 
		resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
		barDockControlBottom.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlBottom.Appearance.GradientMode");
		barDockControlBottom.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlBottom.Appearance.Image");
		barDockControlBottom.CausesValidation = false;
		// 
		// barDockControlTop
		// 
		resources.ApplyResources(barDockControlTop, "barDockControlTop");
		barDockControlTop.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlTop.Appearance.GradientMode");
		barDockControlTop.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlTop.Appearance.Image");
		barDockControlTop.CausesValidation = false;
		// 
		// barDockControl3
		// 
		resources.ApplyResources(barDockControl3, "barDockControl3");
		barDockControl3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl3.Appearance.GradientMode");
		barDockControl3.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl3.Appearance.Image");
		barDockControl3.CausesValidation = false;
		// 
		// barDockControl4
		// 
		resources.ApplyResources(barDockControl4, "barDockControl4");
		barDockControl4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl4.Appearance.GradientMode");
		barDockControl4.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl4.Appearance.Image");
		barDockControl4.CausesValidation = false;
		// 
		// barDockControl2
		// 
		resources.ApplyResources(barDockControl2, "barDockControl2");
		barDockControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl2.Appearance.GradientMode");
		barDockControl2.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl2.Appearance.Image");
		barDockControl2.CausesValidation = false;
		// 
		// barDockControl1
		// 
		resources.ApplyResources(barDockControl1, "barDockControl1");
		barDockControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl1.Appearance.GradientMode");
		barDockControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl1.Appearance.Image");
		barDockControl1.CausesValidation = false;
		// 
		// importBackgroundWorker
		// 
		importBackgroundWorker.WorkerReportsProgress = true;
		importBackgroundWorker.WorkerSupportsCancellation = true;
		importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(importBackgroundWorker_DoWork);
		importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(importBackgroundWorker_ProgressChanged);
		importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(importBackgroundWorker_RunWorkerCompleted);
		// 
		// panelControl1
		// 
		resources.ApplyResources(panelControl1, "panelControl1");
		panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
		panelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panelControl1.Appearance.GradientMode");
		panelControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("panelControl1.Appearance.Image");
		panelControl1.Appearance.Options.UseBackColor = true;
		panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		panelControl1.Controls.Add(wizardControl);
		panelControl1.Name = "panelControl1";
		// 
		// PrepareWordDocumentWizardForm
		// 
		resources.ApplyResources(this, "$this");
		Appearance.Font = (System.Drawing.Font)resources.GetObject("PrepareWordDocumentWizardForm.Appearance.Font");
		Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("PrepareWordDocumentWizardForm.Appearance.GradientMode");
		Appearance.Image = (System.Drawing.Image)resources.GetObject("PrepareWordDocumentWizardForm.Appearance.Image");
		Appearance.Options.UseFont = true;
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		Controls.Add(panelControl1);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "PrepareWordDocumentWizardForm";
		ShowInTaskbar = false;
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(PrepareWordDocumentWizardForm_FormClosing);
		Load += new System.EventHandler(PrepareWordDocumentWizardForm_Load);
		((System.ComponentModel.ISupportInitialize)wizardControl).EndInit();
		wizardControl.ResumeLayout(false);
		sourceSelectWizardPage.ResumeLayout(false);
		sourceSelectWizardPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)sourceFilePathTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)htmlImages).EndInit();
		successWizardPage.ResumeLayout(false);
		successWizardPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		processingWizardPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties).EndInit();
		errorOccurredWizardPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)optionsPopupMenu).EndInit();
		((System.ComponentModel.ISupportInitialize)barManager).EndInit();
		((System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
		panelControl1.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion
}
