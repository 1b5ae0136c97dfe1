/*
 * Runs a backup of the current project from a wizard dialog and shows a processing, error or
 * success page depending on how it ends. On load, the two option checkboxes are restored from the
 * project's per-user settings, and on closing they are saved back. The backup itself runs on one
 * BackgroundWorker from a snapshot of those options. A second worker measures the attachments
 * folder after the form appears and appends its size to the attachments checkbox. Every handler
 * that changes the page or an option calls PerformUpdateUI, so DoUpdateUI and
 * CustomizeCommandButtons can reset which wizard buttons are visible and enabled for the selected
 * page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.General.UIUpdating;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Main.Backup
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Overrides the ExtendedFormBase hooks FillItemToControls, FillControlsToItem and DoUpdateUI,
	/// and each override calls the base version first.
	/// </summary>
	public class CreateBackupSkinnedWizardForm : ExtendedFormBase
	{
		#region Object Members
		/// <summary>
		/// Written on the size worker's thread in its DoWork and read only in that worker's
		/// RunWorkerCompleted, after the work has finished.
		/// </summary>
		private long _assetsSizeBytes;
		/// <summary>
		/// Stays null until a backup fails; both error-detail menu handlers read it.
		/// </summary>
		private Exception _exception = null;
		/// <summary>
		/// Set only by Initialize and handed unchanged to CoreBackupInformation; stays null if
		/// Initialize is never called.
		/// </summary>
		private Action _closeProjectAction;
		private Action _openProjectAction;

		/// <summary>
		/// Holds the checkbox states copied on the UI thread, so the worker thread reads no
		/// controls.
		/// </summary>
		private class BackupWorkerInformation
		{
			public bool IncludeAttachments
			{
				get;
				set;
			}

			public bool IncludeResources
			{
				get;
				set;
			}
		}

		public CreateBackupSkinnedWizardForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each key is the control name plus ".Checked". When nothing is stored, the project's
		/// scheduled-backup setting is the fallback. The keys must match the ones
		/// FillControlsToItem writes.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			var project = MainHost.Current.CurrentProject;
			var user = project.Settings.DynamicSettingsUser;
			ProjectBackupSettings settings = new ProjectBackupSettings(project, MainHost.Current);

			BackupIncludeAttachmentsControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeAttachmentsControl.Checked", settings.ScheduledBackupIncludeAttachments));
			backupIncludeProjectResourcesCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "backupIncludeProjectResourcesCheckEdit.Checked", settings.ScheduledBackupIncludeProjectResources));
		}

		/// <summary>
		/// Writes the same two keys that FillItemToControls reads, then flushes the user settings.
		/// It is reached from FormClosing only when that close is not refused.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			var user = MainHost.Current.CurrentProject.Settings.DynamicSettingsUser;
			PersistanceHelper.SaveValue(user, "BackupIncludeAttachmentsControl.Checked", BackupIncludeAttachmentsControl.Checked);
			PersistanceHelper.SaveValue(user, "backupIncludeProjectResourcesCheckEdit.Checked", backupIncludeProjectResourcesCheckEdit.Checked);

			user.Flush();
		}

		/// <summary>
		/// A null flag means the page's setting is left unchanged, so only the branches that assign
		/// a flag touch AllowCancel, AllowNext or AllowBack. An unknown page throws, so adding a
		/// page means adding a branch here and in every other page switch in this form.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			{
				base.DoUpdateUI(information);

				bool? allowNext = null;
				bool? allowSpecial = null;
				bool? allowPrevious = null;

				if (wizardControl.SelectedPage == welcomeWizardPage)
				{
					// The Defaults button only sets both options to true, so it is shown only
					// while at least one of them is unchecked.
					CmdDefaults.Visible = BackupIncludeAttachmentsControl.Checked == false || backupIncludeProjectResourcesCheckEdit.Checked == false;
					allowPrevious = false;
				}
				else if (wizardControl.SelectedPage == processingWizardPage)
				{
					allowNext = false;
					allowPrevious = false;
					// Cancel stays enabled during processing so the user can ask to stop;
					// wizardControl_CancelButtonClick confirms the request before cancelling.
					allowSpecial = true;
				}
				else if (wizardControl.SelectedPage == errorOccurredWizardPage)
				{
					allowNext = false;
				}
				else if (wizardControl.SelectedPage == successWizardPage)
				{
				}
				else
				{
					throw new Exception();
				}

				if (allowSpecial != null)
					wizardControl.SelectedPage.AllowCancel = allowSpecial.Value;

				if (allowNext != null)
					wizardControl.SelectedPage.AllowNext = allowNext.Value;

				if (allowPrevious != null)
					wizardControl.SelectedPage.AllowBack = allowPrevious.Value;
			}
		}
		#endregion


		#region WizardControl-Events
		/// <summary>
		/// Finish is hidden on every page, so leaving the wizard always goes through the Cancel
		/// button. On the success page that button is relabelled Close, and the cancel handler
		/// treats it as an OK result.
		/// </summary>
		private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			e.FinishButton.Visible = false;

			if (wizardControl.SelectedPage == welcomeWizardPage)
			{
				e.PrevButton.Visible = false;
				e.NextButton.Text = SybeNix.Main.Properties.Resources.SR_Start;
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
		/// Sets both options to true, then refreshes the UI so the Defaults button hides itself.
		/// </summary>
		private void cmdDefaults_Click(object sender, EventArgs e)
		{
			BackupIncludeAttachmentsControl.Checked = true;
			backupIncludeProjectResourcesCheckEdit.Checked = true;

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs on the worker thread. Any exception from CreateBackup reaches RunWorkerCompleted as
		/// e.Error. The destination folder comes from the project backup settings.
		/// </summary>
		private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Current.ApplyCulture();

			BackupWorkerInformation info = (BackupWorkerInformation)e.Argument;

			Project project = MainHost.Current.CurrentProject;

			CoreBackupController coreBackupController = new CoreBackupController(project, MainHost.Current, new ZipFileBackupTargetWriter(MainHost.Current, project, null));

			ProjectBackupSettings settings = new ProjectBackupSettings(project, MainHost.Current);

			coreBackupController.CreateBackup(new CoreBackupInformation()
			{
				BackupDestinationFolderPath = settings.GetDestinationFolderPath(true),
				IncludeProjectResources = info.IncludeResources,
				IncludeAttachment = info.IncludeAttachments,

				Progress = new Cancelable(delegate
				{
					// The backup polls this delegate, which reports Cancel once CancelAsync has
					// set CancellationPending.
					return createBackupBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.None;
				}),
				CloseProjectAction = _closeProjectAction,
				OpenProjectAction = _openProjectAction
			});
		}

		/// <summary>
		/// A null, empty or non-string user state hides the status label and clears it. Any other
		/// string is shown as it is.
		/// </summary>
		private void createBackupBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string str = e.UserState as string;
			if (string.IsNullOrEmpty(str))
			{
				statusLabel.Visible = false;
				statusLabel.Text = string.Empty;
			}
			else
			{
				statusLabel.Visible = true;
				statusLabel.Text = str;
			}
		}

		/// <summary>
		/// Cancellation is checked before errors because a cancelled backup can end with an
		/// OperationCanceledException in e.Error. That case must close the form with Cancel instead
		/// of showing the error page.
		/// </summary>
		private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}

			if (e.Error != null)
			{
				// The whole exception is kept for the detail menu, while the memo shows only its
				// Message.
				_exception = e.Error;
				errorTextMemoEdit.Text = e.Error.Message;
				wizardControl.SelectedPage = errorOccurredWizardPage;
				PerformUpdateUI(null);
				return;
			}

			wizardControl.SelectedPage = successWizardPage;
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Copies the options before RunWorkerAsync, then refreshes the UI before and after
		/// starting. The caller has already switched to the processing page.
		/// </summary>
		private void doBackup()
		{
			BackupWorkerInformation argument = new BackupWorkerInformation()
				{
					IncludeAttachments = BackupIncludeAttachmentsControl.Checked,
					IncludeResources = backupIncludeProjectResourcesCheckEdit.Checked,
				};

			PerformUpdateUI(null);
			createBackupBackgroundWorker.RunWorkerAsync(argument);
			PerformUpdateUI(null);
		}
		#endregion


		#region Events
		/// <summary>
		/// Skipped in the designer. InitiallyFillLists runs before FillItemToControls, and the UI
		/// update comes last so the Defaults button reflects the restored options.
		/// </summary>
		private void CreateBackupWizardFormNew_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			this.CenterToParent();

			InitiallyFillLists();
			FillItemToControls();

			PerformUpdateUI(null);
		}

		/// <summary>
		/// A close with reason UserClosing is refused while the backup worker is busy. Otherwise
		/// any running backup is stopped and awaited, the size worker is only asked to cancel
		/// without waiting, and the options are saved.
		/// </summary>
		private void CreateBackupWizardFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (createBackupBackgroundWorker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
			}

			checkStopCreateBackupBackgroundWorker();

			if (calculateSizesBackgroundWorker.IsBusy)
			{
				calculateSizesBackgroundWorker.CancelAsync();
			}

			FillControlsToItem();
		}

		/// <summary>
		/// On the processing page, Yes waits until the backup stops. No sets e.Cancel and resets
		/// DialogResult to None so the form stays open. Every other page closes with OK, including
		/// the error page.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
		{
			if (wizardControl.SelectedPage == welcomeWizardPage)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (wizardControl.SelectedPage == processingWizardPage)
			{
				if (MyMessageBox.Show(new MyMessageBoxInformation()
					{
						Owner = this,
						Text = SybeNix.Main.Properties.Resources.SR_ConfirmCancelCopying,
						Caption = string.Format("Nimbus Test Management {0}", AppVersionInfo.Version.Major),
						Buttons = MessageBoxButtons.YesNo,
						Icon = MessageBoxIcon.Question,
						DefaultButton = MessageBoxDefaultButton.Button2,
					}) == DialogResult.Yes)
				{
					checkStopCreateBackupBackgroundWorker();
				}
				else
				{
					e.Cancel = true;
					DialogResult = DialogResult.None;
				}
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				throw new Exception();
			}

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Only the welcome page acts. The processing page is selected before doBackup so it is
		/// visible while the worker runs. e.Handled stops the wizard from advancing the page
		/// itself.
		/// </summary>
		private void wizardControl_NextButtonClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (wizardControl.SelectedPage == welcomeWizardPage)
			{
				wizardControl.SelectedPage = processingWizardPage;
				doBackup();

				e.Handled = true;
			}
			else if (wizardControl.SelectedPage == processingWizardPage)
			{
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage)
			{
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
			}
			else
			{
				throw new Exception();
			}

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Only the error page acts: Previous returns to the welcome page so the options can be
		/// changed and the backup started again.
		/// </summary>
		private void wizardControl_PreviousButtonClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (wizardControl.SelectedPage == welcomeWizardPage)
			{
			}
			else if (wizardControl.SelectedPage == processingWizardPage)
			{
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage)
			{
				wizardControl.SelectedPage = welcomeWizardPage;
			}
			else if (wizardControl.SelectedPage == successWizardPage)
			{
			}
			else
			{
				throw new Exception();
			}

			PerformUpdateUI(null);
		}

		private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			PerformUpdateUI(null);
		}
		#endregion

		/// <summary>
		/// Requests cancellation and then polls every 200 ms while pumping messages. The worker's
		/// completion is delivered through the UI thread, so IsBusy would not turn false while this
		/// thread only slept. The pumped messages can also run
		/// createBackupBackgroundWorker_RunWorkerCompleted before this loop returns.
		/// </summary>
		private void checkStopCreateBackupBackgroundWorker()
		{
			if (createBackupBackgroundWorker.IsBusy)
			{
				createBackupBackgroundWorker.CancelAsync();
				while (createBackupBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Wired to the attachments checkbox; refreshes whether the Defaults button is shown.
		/// </summary>
		private void checkEdit1_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Wired to the project resources checkbox, despite its name; it refreshes the UI the same
		/// way.
		/// </summary>
		private void BackupDownloadOnlineDataMediaControl_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Builds a trace text from the stored exception and shows it in a modal text box captioned
		/// like the menu item.
		/// </summary>
		private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string message = Logger.MakeTraceMessage(_exception);

			using (TextBoxForm form = new TextBoxForm())
			{
				form.Initialize(message, detailedErrorsButton.Caption);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens the stored exception in an object inspector dialog owned by this form.
		/// </summary>
		private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (ObjectInspectorForm form = new ObjectInspectorForm(null, _exception))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Sums the size of the attachments folder on the worker thread. The calculation can stop
		/// early once the form's closing handler calls CancelAsync.
		/// </summary>
		private void calculateSizesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Current.ApplyCulture();

			_assetsSizeBytes = FolderSizeCalculator.CalculateSizeOfFolder(MainHost.Current.CurrentProject.AttachmentsBaseFolderPath.FullName, new Cancelable(delegate { return calculateSizesBackgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.None; }));
		}

		/// <summary>
		/// The size is shown only after a normal, error-free run with a positive size. For example,
		/// 5,767,168 bytes is 5.5 MB, which the cast truncates to 5, giving " (5 MB)". 300,000
		/// bytes truncates to 0 and is raised to 1. A size of zero adds no suffix.
		/// </summary>
		private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null)
			{
				if (_assetsSizeBytes > 0)
				{
					int sizeMb = (int)(_assetsSizeBytes / 1024.0 / 1024.0);
					if (sizeMb <= 0)
						sizeMb = 1;

					// Appends to the existing text, which is safe only because the worker starts
					// once per Shown event.
					BackupIncludeAttachmentsControl.Text += string.Format(" ({0} MB)", sizeMb);
				}
			}
		}

		/// <summary>
		/// Starts the size calculation after the form is visible, so measuring a large folder does
		/// not delay its first display.
		/// </summary>
		private void CreateBackupSkinnedWizardForm_Shown(object sender, EventArgs e)
		{
			calculateSizesBackgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Should be called before the backup starts; the actions are only stored here and are read
		/// when DoWork builds the backup request.
		/// </summary>
		public void Initialize(Action closeProjectAction, Action openProjectAction)
		{
			_closeProjectAction = closeProjectAction;
			_openProjectAction = openProjectAction;
		}


		/// <summary>
		/// Disposes the components container, which owns the popup menu and bar manager, then the
		/// base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBackupSkinnedWizardForm));
			this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
			this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.okPictureBox = new System.Windows.Forms.PictureBox();
			this.CmdDefaults = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.backupIncludeProjectResourcesCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.backupProjectCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.BackupIncludeAttachmentsControl = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
			this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
			this.underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControl9 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl10 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl11 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl12 = new DevExpress.XtraBars.BarDockControl();
			this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
			this.createBackupBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backupIncludeProjectResourcesCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backupProjectCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeAttachmentsControl.Properties)).BeginInit();
			this.successWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.processingWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
			this.panel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panel1.Appearance.FontSizeDelta")));
			this.panel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panel1.Appearance.FontStyleDelta")));
			this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
			this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.wizardControl);
			this.panel1.Name = "panel1";
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
			this.wizardControl.AllowTransitionAnimation = false;
			this.wizardControl.Controls.Add(this.welcomeWizardPage);
			this.wizardControl.Controls.Add(this.successWizardPage);
			this.wizardControl.Controls.Add(this.processingWizardPage);
			this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.processingWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
			this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
			this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelButtonClick);
			this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextButtonClick);
			this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PreviousButtonClick);
			this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
			// 
			// welcomeWizardPage
			// 
			resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
			this.welcomeWizardPage.Controls.Add(this.okPictureBox);
			this.welcomeWizardPage.Controls.Add(this.CmdDefaults);
			this.welcomeWizardPage.Controls.Add(this.backupIncludeProjectResourcesCheckEdit);
			this.welcomeWizardPage.Controls.Add(this.backupProjectCheckEdit);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeAttachmentsControl);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			// 
			// okPictureBox
			// 
			resources.ApplyResources(this.okPictureBox, "okPictureBox");
			this.okPictureBox.Name = "okPictureBox";
			this.okPictureBox.TabStop = false;
			// 
			// CmdDefaults
			// 
			resources.ApplyResources(this.CmdDefaults, "CmdDefaults");
			this.CmdDefaults.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdDefaults.Appearance.Font")));
			this.CmdDefaults.Appearance.FontSizeDelta = ((int)(resources.GetObject("CmdDefaults.Appearance.FontSizeDelta")));
			this.CmdDefaults.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("CmdDefaults.Appearance.FontStyleDelta")));
			this.CmdDefaults.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdDefaults.Appearance.GradientMode")));
			this.CmdDefaults.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdDefaults.Appearance.Image")));
			this.CmdDefaults.Appearance.Options.UseFont = true;
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.WantDrawFocusRectangle = true;
			this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
			// 
			// backupIncludeProjectResourcesCheckEdit
			// 
			resources.ApplyResources(this.backupIncludeProjectResourcesCheckEdit, "backupIncludeProjectResourcesCheckEdit");
			this.backupIncludeProjectResourcesCheckEdit.Name = "backupIncludeProjectResourcesCheckEdit";
			this.backupIncludeProjectResourcesCheckEdit.Properties.AccessibleDescription = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.AccessibleDescription");
			this.backupIncludeProjectResourcesCheckEdit.Properties.AccessibleName = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.AccessibleName");
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.Appearance.Font")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.Appearance.GradientMode")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.Appearance.Image")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.backupIncludeProjectResourcesCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("backupIncludeProjectResourcesCheckEdit.Properties.AutoHeight")));
			this.backupIncludeProjectResourcesCheckEdit.Properties.AutoWidth = true;
			this.backupIncludeProjectResourcesCheckEdit.Properties.Caption = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.Caption");
			this.backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueChecked = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueChecked");
			this.backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueGrayed = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueGrayed");
			this.backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("backupIncludeProjectResourcesCheckEdit.Properties.DisplayValueUnchecked");
			this.backupIncludeProjectResourcesCheckEdit.CheckedChanged += new System.EventHandler(this.BackupDownloadOnlineDataMediaControl_CheckedChanged);
			// 
			// backupProjectCheckEdit
			// 
			resources.ApplyResources(this.backupProjectCheckEdit, "backupProjectCheckEdit");
			this.backupProjectCheckEdit.Name = "backupProjectCheckEdit";
			this.backupProjectCheckEdit.Properties.AccessibleDescription = resources.GetString("backupProjectCheckEdit.Properties.AccessibleDescription");
			this.backupProjectCheckEdit.Properties.AccessibleName = resources.GetString("backupProjectCheckEdit.Properties.AccessibleName");
			this.backupProjectCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupProjectCheckEdit.Properties.Appearance.Font")));
			this.backupProjectCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("backupProjectCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.backupProjectCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("backupProjectCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.backupProjectCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("backupProjectCheckEdit.Properties.Appearance.GradientMode")));
			this.backupProjectCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("backupProjectCheckEdit.Properties.Appearance.Image")));
			this.backupProjectCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.backupProjectCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("backupProjectCheckEdit.Properties.AutoHeight")));
			this.backupProjectCheckEdit.Properties.AutoWidth = true;
			this.backupProjectCheckEdit.Properties.Caption = resources.GetString("backupProjectCheckEdit.Properties.Caption");
			this.backupProjectCheckEdit.Properties.DisplayValueChecked = resources.GetString("backupProjectCheckEdit.Properties.DisplayValueChecked");
			this.backupProjectCheckEdit.Properties.DisplayValueGrayed = resources.GetString("backupProjectCheckEdit.Properties.DisplayValueGrayed");
			this.backupProjectCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("backupProjectCheckEdit.Properties.DisplayValueUnchecked");
			// 
			// BackupIncludeAttachmentsControl
			// 
			resources.ApplyResources(this.BackupIncludeAttachmentsControl, "BackupIncludeAttachmentsControl");
			this.BackupIncludeAttachmentsControl.Name = "BackupIncludeAttachmentsControl";
			this.BackupIncludeAttachmentsControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeAttachmentsControl.Properties.AccessibleDescription");
			this.BackupIncludeAttachmentsControl.Properties.AccessibleName = resources.GetString("BackupIncludeAttachmentsControl.Properties.AccessibleName");
			this.BackupIncludeAttachmentsControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.Appearance.Font")));
			this.BackupIncludeAttachmentsControl.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.Appearance.FontSizeDelta")));
			this.BackupIncludeAttachmentsControl.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.Appearance.FontStyleDelta")));
			this.BackupIncludeAttachmentsControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.Appearance.GradientMode")));
			this.BackupIncludeAttachmentsControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.Appearance.Image")));
			this.BackupIncludeAttachmentsControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeAttachmentsControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeAttachmentsControl.Properties.AutoHeight")));
			this.BackupIncludeAttachmentsControl.Properties.AutoWidth = true;
			this.BackupIncludeAttachmentsControl.Properties.Caption = resources.GetString("BackupIncludeAttachmentsControl.Properties.Caption");
			this.BackupIncludeAttachmentsControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeAttachmentsControl.Properties.DisplayValueChecked");
			this.BackupIncludeAttachmentsControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeAttachmentsControl.Properties.DisplayValueGrayed");
			this.BackupIncludeAttachmentsControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeAttachmentsControl.Properties.DisplayValueUnchecked");
			this.BackupIncludeAttachmentsControl.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
			// 
			// successWizardPage
			// 
			resources.ApplyResources(this.successWizardPage, "successWizardPage");
			this.successWizardPage.Controls.Add(this.pictureBox2);
			this.successWizardPage.Controls.Add(this.labelSuccessCount);
			this.successWizardPage.Name = "successWizardPage";
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// labelSuccessCount
			// 
			resources.ApplyResources(this.labelSuccessCount, "labelSuccessCount");
			this.labelSuccessCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSuccessCount.Appearance.Font")));
			this.labelSuccessCount.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelSuccessCount.Appearance.FontSizeDelta")));
			this.labelSuccessCount.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelSuccessCount.Appearance.FontStyleDelta")));
			this.labelSuccessCount.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelSuccessCount.Appearance.GradientMode")));
			this.labelSuccessCount.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.Image")));
			this.labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelSuccessCount.Name = "labelSuccessCount";
			// 
			// processingWizardPage
			// 
			resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
			this.processingWizardPage.Controls.Add(this.progressBarMarquee);
			this.processingWizardPage.Controls.Add(this.statusLabel);
			this.processingWizardPage.Name = "processingWizardPage";
			// 
			// progressBarMarquee
			// 
			resources.ApplyResources(this.progressBarMarquee, "progressBarMarquee");
			this.progressBarMarquee.Name = "progressBarMarquee";
			this.progressBarMarquee.Properties.AccessibleDescription = resources.GetString("progressBarMarquee.Properties.AccessibleDescription");
			this.progressBarMarquee.Properties.AccessibleName = resources.GetString("progressBarMarquee.Properties.AccessibleName");
			this.progressBarMarquee.Properties.AutoHeight = ((bool)(resources.GetObject("progressBarMarquee.Properties.AutoHeight")));
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("statusLabel.Appearance.Font")));
			this.statusLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("statusLabel.Appearance.FontSizeDelta")));
			this.statusLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("statusLabel.Appearance.FontStyleDelta")));
			this.statusLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("statusLabel.Appearance.GradientMode")));
			this.statusLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("statusLabel.Appearance.Image")));
			this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.statusLabel.Name = "statusLabel";
			// 
			// errorOccurredWizardPage
			// 
			resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
			this.errorOccurredWizardPage.Controls.Add(this.optionsButton);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControlLeft);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControlRight);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControlBottom);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControlTop);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl3);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl4);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl2);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl1);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl7);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl8);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl6);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl5);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl11);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl12);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl10);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl9);
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			// 
			// optionsButton
			// 
			resources.ApplyResources(this.optionsButton, "optionsButton");
			this.optionsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("optionsButton.Appearance.Font")));
			this.optionsButton.Appearance.FontSizeDelta = ((int)(resources.GetObject("optionsButton.Appearance.FontSizeDelta")));
			this.optionsButton.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("optionsButton.Appearance.FontStyleDelta")));
			this.optionsButton.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("optionsButton.Appearance.GradientMode")));
			this.optionsButton.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Appearance.Image")));
			this.optionsButton.Appearance.Options.UseFont = true;
			this.optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.optionsButton.DropDownControl = this.optionsPopupMenu;
			this.optionsButton.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Image")));
			this.optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.optionsButton.Name = "optionsButton";
			// 
			// optionsPopupMenu
			// 
			this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.underylingExceptionButton)});
			this.optionsPopupMenu.Manager = this.barManager;
			this.optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.optionsPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.optionsPopupMenu.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.Image")));
			this.optionsPopupMenu.Name = "optionsPopupMenu";
			// 
			// detailedErrorsButton
			// 
			resources.ApplyResources(this.detailedErrorsButton, "detailedErrorsButton");
			this.detailedErrorsButton.Id = 0;
			this.detailedErrorsButton.ImageIndex = 1;
			this.detailedErrorsButton.Name = "detailedErrorsButton";
			this.detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailedErrorsButton_ItemClick);
			// 
			// underylingExceptionButton
			// 
			resources.ApplyResources(this.underylingExceptionButton, "underylingExceptionButton");
			this.underylingExceptionButton.Id = 1;
			this.underylingExceptionButton.ImageIndex = 0;
			this.underylingExceptionButton.Name = "underylingExceptionButton";
			this.underylingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underylingExceptionButton_ItemClick);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControl9);
			this.barManager.DockControls.Add(this.barDockControl10);
			this.barManager.DockControls.Add(this.barDockControl11);
			this.barManager.DockControls.Add(this.barDockControl12);
			this.barManager.Form = this.errorOccurredWizardPage;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton,
            this.underylingExceptionButton});
			this.barManager.MaxItemId = 5;
			// 
			// barDockControl9
			// 
			resources.ApplyResources(this.barDockControl9, "barDockControl9");
			this.barDockControl9.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl9.Appearance.FontSizeDelta")));
			this.barDockControl9.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl9.Appearance.FontStyleDelta")));
			this.barDockControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl9.Appearance.GradientMode")));
			this.barDockControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl9.Appearance.Image")));
			this.barDockControl9.CausesValidation = false;
			// 
			// barDockControl10
			// 
			resources.ApplyResources(this.barDockControl10, "barDockControl10");
			this.barDockControl10.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl10.Appearance.FontSizeDelta")));
			this.barDockControl10.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl10.Appearance.FontStyleDelta")));
			this.barDockControl10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl10.Appearance.GradientMode")));
			this.barDockControl10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl10.Appearance.Image")));
			this.barDockControl10.CausesValidation = false;
			// 
			// barDockControl11
			// 
			resources.ApplyResources(this.barDockControl11, "barDockControl11");
			this.barDockControl11.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl11.Appearance.FontSizeDelta")));
			this.barDockControl11.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl11.Appearance.FontStyleDelta")));
			this.barDockControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl11.Appearance.GradientMode")));
			this.barDockControl11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl11.Appearance.Image")));
			this.barDockControl11.CausesValidation = false;
			// 
			// barDockControl12
			// 
			resources.ApplyResources(this.barDockControl12, "barDockControl12");
			this.barDockControl12.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl12.Appearance.FontSizeDelta")));
			this.barDockControl12.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl12.Appearance.FontStyleDelta")));
			this.barDockControl12.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl12.Appearance.GradientMode")));
			this.barDockControl12.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl12.Appearance.Image")));
			this.barDockControl12.CausesValidation = false;
			// 
			// errorTextMemoEdit
			// 
			resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
			this.errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
			this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
			this.errorTextMemoEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.FontSizeDelta")));
			this.errorTextMemoEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.FontStyleDelta")));
			this.errorTextMemoEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode")));
			this.errorTextMemoEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image")));
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
			this.errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
			this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
			this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
			this.barDockControlLeft.CausesValidation = false;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
			this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
			this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
			this.barDockControlRight.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
			this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.CausesValidation = false;
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
			this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.CausesValidation = false;
			// 
			// barDockControl3
			// 
			resources.ApplyResources(this.barDockControl3, "barDockControl3");
			this.barDockControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl3.Appearance.FontSizeDelta")));
			this.barDockControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl3.Appearance.FontStyleDelta")));
			this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
			this.barDockControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl3.Appearance.Image")));
			this.barDockControl3.CausesValidation = false;
			// 
			// barDockControl4
			// 
			resources.ApplyResources(this.barDockControl4, "barDockControl4");
			this.barDockControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl4.Appearance.FontSizeDelta")));
			this.barDockControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl4.Appearance.FontStyleDelta")));
			this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
			this.barDockControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl4.Appearance.Image")));
			this.barDockControl4.CausesValidation = false;
			// 
			// barDockControl2
			// 
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			this.barDockControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl2.Appearance.FontSizeDelta")));
			this.barDockControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl2.Appearance.FontStyleDelta")));
			this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
			this.barDockControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl2.Appearance.Image")));
			this.barDockControl2.CausesValidation = false;
			// 
			// barDockControl1
			// 
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			this.barDockControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl1.Appearance.FontSizeDelta")));
			this.barDockControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl1.Appearance.FontStyleDelta")));
			this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
			this.barDockControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl1.Appearance.Image")));
			this.barDockControl1.CausesValidation = false;
			// 
			// barDockControl7
			// 
			resources.ApplyResources(this.barDockControl7, "barDockControl7");
			this.barDockControl7.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl7.Appearance.FontSizeDelta")));
			this.barDockControl7.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl7.Appearance.FontStyleDelta")));
			this.barDockControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl7.Appearance.GradientMode")));
			this.barDockControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl7.Appearance.Image")));
			this.barDockControl7.CausesValidation = false;
			// 
			// barDockControl8
			// 
			resources.ApplyResources(this.barDockControl8, "barDockControl8");
			this.barDockControl8.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl8.Appearance.FontSizeDelta")));
			this.barDockControl8.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl8.Appearance.FontStyleDelta")));
			this.barDockControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl8.Appearance.GradientMode")));
			this.barDockControl8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl8.Appearance.Image")));
			this.barDockControl8.CausesValidation = false;
			// 
			// barDockControl6
			// 
			resources.ApplyResources(this.barDockControl6, "barDockControl6");
			this.barDockControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl6.Appearance.FontSizeDelta")));
			this.barDockControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl6.Appearance.FontStyleDelta")));
			this.barDockControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl6.Appearance.GradientMode")));
			this.barDockControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl6.Appearance.Image")));
			this.barDockControl6.CausesValidation = false;
			// 
			// barDockControl5
			// 
			resources.ApplyResources(this.barDockControl5, "barDockControl5");
			this.barDockControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl5.Appearance.FontSizeDelta")));
			this.barDockControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl5.Appearance.FontStyleDelta")));
			this.barDockControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl5.Appearance.GradientMode")));
			this.barDockControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl5.Appearance.Image")));
			this.barDockControl5.CausesValidation = false;
			// 
			// createBackupBackgroundWorker
			// 
			this.createBackupBackgroundWorker.WorkerReportsProgress = true;
			this.createBackupBackgroundWorker.WorkerSupportsCancellation = true;
			this.createBackupBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
			this.createBackupBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
			this.createBackupBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
			// 
			// calculateSizesBackgroundWorker
			// 
			this.calculateSizesBackgroundWorker.WorkerReportsProgress = true;
			this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
			this.calculateSizesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
			this.calculateSizesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
			// 
			// CreateBackupSkinnedWizardForm
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.FontSizeDelta = ((int)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.FontSizeDelta")));
			this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.FontStyleDelta")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateBackupSkinnedWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateBackupWizardFormNew_FormClosing);
			this.Load += new System.EventHandler(this.CreateBackupWizardFormNew_Load);
			this.Shown += new System.EventHandler(this.CreateBackupSkinnedWizardForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backupIncludeProjectResourcesCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backupProjectCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeAttachmentsControl.Properties)).EndInit();
			this.successWizardPage.ResumeLayout(false);
			this.successWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.processingWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Container passed to the popup menu and bar manager at construction; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
		private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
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
		private DevExpress.XtraBars.BarDockControl barDockControl7;
		private DevExpress.XtraBars.BarDockControl barDockControl8;
		private DevExpress.XtraBars.BarDockControl barDockControl6;
		private DevExpress.XtraBars.BarDockControl barDockControl5;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit backupIncludeProjectResourcesCheckEdit;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit backupProjectCheckEdit;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeAttachmentsControl;
		private System.Windows.Forms.PictureBox okPictureBox;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdDefaults;
		private DevExpress.XtraBars.BarDockControl barDockControl9;
		private DevExpress.XtraBars.BarDockControl barDockControl10;
		private DevExpress.XtraBars.BarDockControl barDockControl11;
		private DevExpress.XtraBars.BarDockControl barDockControl12;
		private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
		private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
		private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
		private DevExpress.XtraBars.BarManager barManager;
		/// <summary>
		/// Set in InitializeComponent to report progress and support cancellation, and runs the
		/// backup itself.
		/// </summary>
		private System.ComponentModel.BackgroundWorker createBackupBackgroundWorker;
		/// <summary>
		/// Computes the attachments size shown next to the attachments option.
		/// </summary>
		private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;
	}
}
