/*
 * Runs a four-page export wizard: the welcome page gathers a destination folder, an attachments
 * flag and optional e-mail sending, and pressing Next moves to the progress page and starts a
 * BackgroundWorker. The worker runs ExportProjectController on its own thread and stores its
 * result in a field, while progress reports come back on the UI thread. Completion picks the error
 * page, the success page, or closes the form on cancellation. UpdateUI recomputes which wizard
 * buttons are allowed from the current page and control values, and nearly every event handler
 * ends by calling it. Closing waits for a running worker to stop, saves the inputs and may open
 * Explorer on the exported file.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.AppVersion;
using SybeNix.Main.App;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.ZetaUploaderPinger;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.WebAccess;

namespace SybeNix.Main.Project.Exporting
{
    public partial class ExportProjectWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Failure from the last run, kept so the detailed-errors menu item can show its full
        /// trace, not just the message shown in the memo.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Set on the worker thread by DoWork; FormClosing reads its DestinationFilePath.
        /// </summary>
        private ExportProjectResult _result;
        /// <summary>
        /// Becomes true only after a run that completed without error.
        /// </summary>
        private bool _openFolderOnClose;

        /// <summary>
        /// Copied from each ExportProjectProgressInfo report; while true the progress page refuses
        /// Cancel.
        /// </summary>
        private bool _disableCancel;


        public ExportProjectWizardForm()
        {
            this.InitializeComponent();

            // Skipped at design time so the designer surface doesn't set up file-system
            // autocomplete.
            if (!base.DesignMode)
            {
                this.destinationFolderPathTextBox.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Each page sets its own Allow flags; any page outside these four throws.
            if (this.wizardControl.SelectedPage == welcomeWizardPage)
            {
                this.wizardControl.SelectedPage.AllowBack = false;
                // Next needs an existing folder, and, if sending by e-mail, either the support
                // option or a valid receiver address. Example: folder exists, send checked,
                // receiver radio checked, text "abc" gives false, so Next stays disabled until the
                // address validates.
                this.wizardControl.SelectedPage.AllowNext = ZlpSafeFileOperations.SafeDirectoryExists(this.destinationFolderPathTextBox.Text.Trim())
                   && (!this.sendByEMailCheckBox.Checked || this.sendToSybeNixSupportRadioButton.Checked
                        || this.sendToEMailReceiverRadioButton.Checked && StringHelper.IsValidEMailAddress(receiverEMailTextBox.Text.Trim()));

                // The receiver box is only editable for its own radio option, and the whole group
                // is hidden unless sending is checked.
                this.receiverEMailTextBox.Enabled = this.sendToEMailReceiverRadioButton.Checked;
                this.receiverSelectionGroupBox.Visible = this.sendByEMailCheckBox.Checked;
            }
            else if (this.wizardControl.SelectedPage == progressWizardPage)
            {
                this.wizardControl.SelectedPage.AllowBack = false;
                this.wizardControl.SelectedPage.AllowNext = false;

                // Re-read after each progress report that carries _disableCancel.
                this.wizardControl.SelectedPage.AllowCancel = !this._disableCancel;
            }
            else if (this.wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                this.wizardControl.SelectedPage.AllowNext = false;
            }
            else if (this.wizardControl.SelectedPage == successWizardPage)
            {
                this.wizardControl.SelectedPage.AllowBack = false;
            }
            else
            {
                throw new Exception();
            }
        }

        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            // Finish is never shown; the success page uses a relabelled Cancel button as Close
            // instead.
            e.FinishButton.Visible = false;

            if (e.Page == welcomeWizardPage)
            {
                e.PrevButton.Visible = false;
                // Next on the welcome page starts the export instead of paging, so it gets a start
                // caption.
                e.NextButton.Text = Resources.SR_Start;
            }
            else if (e.Page == progressWizardPage)
            {
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            }
            else if (this.wizardControl.SelectedPage == errorOccurredWizardPage)
            {
            }
            else if (this.wizardControl.SelectedPage == successWizardPage)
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


        /// <summary>
        /// The destination folder defaults to the user's Personal folder on first use; the other
        /// two keys default to the controls' current values.
        /// </summary>
        protected override bool RestoreState()
        {
            bool result = base.RestoreState();

            this.destinationFolderPathTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("exportProjectWizardForm.destinationFolderPathTextBox.Text", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            this.includeAttachmentsCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("exportProjectWizardForm.includeAttachmentsCheckEdit.Checked", this.includeAttachmentsCheckEdit.Checked));

            this.receiverEMailTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("exportProjectWizardForm.receiverEMailTextBox.Text", this.receiverEMailTextBox.Text));

            return result;
        }

        protected override void PersistState()
        {
            base.PersistState();
            PersistanceHelper.SaveValue("exportProjectWizardForm.destinationFolderPathTextBox.Text", this.destinationFolderPathTextBox.Text);
            PersistanceHelper.SaveValue("exportProjectWizardForm.includeAttachmentsCheckEdit.Checked", this.includeAttachmentsCheckEdit.Checked);
            // The receiver address is saved trimmed, while the folder path is saved as typed.
            PersistanceHelper.SaveValue("exportProjectWizardForm.receiverEMailTextBox.Text", this.receiverEMailTextBox.Text.Trim());
        }

        private void SendProjectWizardForm_Load(object sender, EventArgs e)
        {
            // Restoring comes before UpdateUI so the Next button reflects the restored folder and
            // address.
            RestoreState();

            base.CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            UpdateUI();
        }

        private void SendProjectWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close while the export runs is refused; closes for other reasons fall through
            // and stop the worker first.
            if (e.CloseReason == CloseReason.UserClosing && this.progressBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                checkStopBackgroundWorker();

                PersistState();
                // The exported file is revealed only after a successful run and only if it still
                // exists on disk.
                if (this._openFolderOnClose && this._result != null 
                    && ZlpIOHelper.FileExists(this._result.DestinationFilePath))
                {
                    ShellExecuteHelper.OpenExplorerAndSelectFile(new ZlpFileInfo(this._result.DestinationFilePath));
                }
            }
        }

        /// <summary>
        /// Requests cancellation and then blocks, polling every 200 ms; DoEvents keeps the UI
        /// thread handling messages during the wait, including those the worker posts.
        /// </summary>
        private void checkStopBackgroundWorker()
        {
            if (this.progressBackgroundWorker.IsBusy)
            {
                this.progressBackgroundWorker.CancelAsync();
                while (this.progressBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // On the progress page Cancel is refused outright while _disableCancel holds,
            // otherwise asked for confirmation; the default button is No.
            if (this.wizardControl.SelectedPage == progressWizardPage)
            {
                if (this._disableCancel)
                {
                    e.Cancel = true;
                    // Resetting DialogResult keeps the form open after the cancelled click.
                    this.DialogResult = DialogResult.None;

                }
                else if (MyMessageBox.Show(new MyMessageBoxInformation
                {
                     Owner=this,
                     Text=Resources.SR_ConfirmCancelCopying,
                     Caption=$"SybeNix Management {AppVersionInfo.Version.Major}",
                     Buttons=MessageBoxButtons.YesNo,
                     Icon=MessageBoxIcon.Question,
                     DefaultButton=MessageBoxDefaultButton.Button2,
                }) == DialogResult.Yes)
                {
                    checkStopBackgroundWorker();
                }
                else
                {
                    e.Cancel = true;
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (this.wizardControl.SelectedPage == successWizardPage)
            {
                // On the success page Cancel is the Close button, so the form closes with OK
                // rather than Cancel.
                e.Cancel = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            UpdateUI();
        }

        /// <summary>
        /// Reads every input on the UI thread into one object, because the worker thread gets only
        /// this argument and touches no controls.
        /// </summary>
        private void doProcess()
        {
            ExportProjectInformation information = new ExportProjectInformation
            {
                Project = MainHost.Current.CurrentProject,
                IncludeAttachments = this.includeAttachmentsCheckEdit.Checked,
                DestinationFolderPath = this.destinationFolderPathTextBox.Text.Trim(),
                AlsoUpload = this.sendByEMailCheckBox.Checked,
                UploadToZetaSupport = this.sendToSybeNixSupportRadioButton.Checked,
                DiscreteReceiverEMail = this.receiverEMailTextBox.Text.Trim()
            };

            // When uploading is chosen, the ping runs synchronously before the worker starts,
            // passed through ProxyProtect with this form as owner.
            if (information.AlsoUpload)
            {
                Pinger ws = WebServiceManager.Current.ZetaUploaderPingWS;
                ProxyProtect.DoProxyProtect(ws, this, () =>
                {
                    ws.Ping(new PingInformation());
                });
            }

            this.UpdateUI();

            this.progressBackgroundWorker.RunWorkerAsync(information);

            UpdateUI();
        }

        /// <summary>
        /// Finish is hidden by CustomizeCommandButtons, but the handler still closes with OK if it
        /// fires.
        /// </summary>
        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
            UpdateUI();
        }

        private void detailedErrorsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            string text = Logger.MakeTraceMessage(this._exception);

            using (TextBoxForm form = new TextBoxForm())
            {
                // The menu item's own caption is passed along with the trace text.
                form.Initialize(text, this.detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        }

        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Handled stops the control's own paging; the progress page is selected before the
            // worker starts so UpdateUI already sees it.
            if (e.Page == welcomeWizardPage)
            {
                e.Handled = true;
                this.wizardControl.SelectedPage = progressWizardPage;
                doProcess();
            }

            UpdateUI();
        }

        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Back from the error page jumps to the welcome page, skipping the progress page that
            // lies between them in page order.
            if (e.Page == errorOccurredWizardPage)
            {
                this.wizardControl.SelectedPage = welcomeWizardPage;
                e.Handled = true;
            }

            UpdateUI();
        }

        private void progressBackgroundWorker_DoWork(object sender, DoWorkEventArgs ee)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;

            ExportProjectInformation information = (ExportProjectInformation)ee.Argument;

            // Runs on the worker thread; the cancel callback polls CancellationPending, set by
            // checkStopBackgroundWorker, and each progress state is forwarded as UserState with a
            // fixed percentage of 0.
            ExportProjectController controller = new ExportProjectController(
                new Cancelable((state) =>
                {
                    return (backgroundWorker.CancellationPending ? CancelMode.Cancel : CancelMode.DontCancel);
                }),
                new ExportProjectController.ReportProgressDelegate((state) =>
                {
                    backgroundWorker.ReportProgress(0, state);
                }));

            this._result = controller.ExportProject(information);
        }

        /// <summary>
        /// UserState is either a plain string or an ExportProjectProgressInfo. For the latter the
        /// string cast yields null, so the label is first hidden and then reset from the info
        /// object's Text.
        /// </summary>
        private void progressBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs ee)
        {
            string text = ee.UserState as string;
            ExportProjectProgressInfo eeInformation = ee.UserState as ExportProjectProgressInfo;

            if (string.IsNullOrEmpty(text))
            {
                this.progressLabel.Visible = false;
                this.progressLabel.Text = string.Empty;
            }
            else
            {
                this.progressLabel.Visible = true;
                this.progressLabel.Text = text;
            }

            if (eeInformation!=null)
            {
                _disableCancel = eeInformation.DisableCancel;

                // Invoked here so the action runs on the UI thread rather than in the worker.
                eeInformation.ProxyProtect?.Invoke();

                this.progressLabel.Text = eeInformation.Text;
                this.progressLabel.Visible = !string.IsNullOrWhiteSpace(eeInformation.Text);
                // Refreshes the page so a changed _disableCancel shows on the Cancel button at
                // once.
                this.UpdateUI();
            }
        }

        private void progressBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs ee)
        {
            // Cancellation closes the form without showing the error page, whether signalled by
            // the flag or by an OperationCanceledException.
            if (ee.Cancelled || ee.Error is OperationCanceledException)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (ee.Error != null)
            {
                this._exception = ee.Error;
                // Only the message goes to the memo; the full exception stays in _exception for
                // the detailed view.
                this.errorTextMemoEdit.Text = ee.Error.Message;
                this.wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
            }
            else
            {
                this.wizardControl.SelectedPage = successWizardPage;
                // The success page needs no UpdateUI here beyond its own button setup; the flag
                // makes FormClosing reveal the file.
                this._openFolderOnClose = true;
            }
        }

        /// <summary>
        /// Wired to the destination folder box, so each keystroke in the path re-checks whether the
        /// folder exists for the Next button.
        /// </summary>
        private void receiverEMailAddressTextBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void includeAttachmentsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void destinationFolderPathTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the current path, and the box changes only on OK; setting
                // Text fires EditValueChanged and so refreshes the buttons.
                dlg.SelectedPath = this.destinationFolderPathTextBox.Text.Trim();

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.destinationFolderPathTextBox.Text = dlg.SelectedPath;
                }
            }
        }

        private void sendByEMailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void sendToSybeNixSupportRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void sendToEMailReceiverRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // UpdateUI runs first so the receiver box is already enabled when it takes focus.
            UpdateUI();
            if (this.sendToEMailReceiverRadioButton.Checked)
            {
                this.receiverEMailTextBox.Focus();
            }
        }

        private void receiverEMailTextBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
    }
}
