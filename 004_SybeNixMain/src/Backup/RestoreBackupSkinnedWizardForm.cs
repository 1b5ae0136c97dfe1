/*
 * A modal wizard that lets the user pick one zipped backup archive and restore it into a new
 * project folder. When the form is shown, one background worker searches the backup folder for
 * archives and fills a shared list, which is then bound to a check-mark grid. The user checks
 * exactly one archive and confirms a folder name that is prefilled with a unique name. A second
 * worker then runs the restore through ProjectRestoreBackupController and stores the resulting
 * folder and warnings. The completion handlers of both workers move the wizard to the error, list
 * or success page, and DoUpdateUI and CustomizeCommandButtons decide which buttons each page
 * offers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraWizard;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Restore;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Runtime.Code.AppHost;
using DevExpress.XtraGrid.Columns;
using ExtendedControlsLibrary.Skinning.CustomGrid;

namespace SybeNix.Main.Backup
{
    public class RestoreBackupSkinnedWizardForm : SybeNix.Main.Helper.Base.ExtendedFormBase
    {
        /// <summary>
        ///   Hilfsklasse zur Wiedergabe des Verzeichnis gesamt.
        /// </summary>
        private class RestoreWorkerInformation
        {
            /// <summary>
            ///   Namen auf der Webseite OHNE eine HTTP:// prefix.
            /// </summary>
            public string NewWebsiteName { get; set; }

            /// <summary>
            ///   Die Datei die zum wieder herstellen verwendet werden soll.
            /// </summary>
            public ZlpFileInfo ArchiveToRestore { get; set; }
        }

        /// <summary>
        /// Keeps the check-mark column from being attached to filesGridView more than once, because
        /// fillFilesGrid runs after the list scan and again after every Open.
        /// </summary>
        private bool _everAttachedChecks = false;
        /// <summary>
        /// Becomes true on the first edit the user makes to the folder name; after that, going back
        /// and forward between the pages no longer overwrites the typed name.
        /// </summary>
        private bool _everChangedTextManually;

        /// <summary>
        /// Last error raised by either worker; the two items of the options menu on the error page
        /// show it.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Set while code writes NewFolderNameTextBox, so that the change handler does not take the
        /// write for a user edit.
        /// </summary>
        private bool _ignoreTextChange;
        /// <summary>
        /// Records which worker failed, so that Back on the error page returns to the page where
        /// the user can retry that step.
        /// </summary>
        private bool _isListFillError;
        /// <summary>
        /// Non-empty warnings of the last restore; stays null when the result carried no warning
        /// list.
        /// </summary>
        private List<string> _warnings;

        private System.ComponentModel.IContainer components;

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private WelcomeWizardPage listLoadingWizardPage;
        private CompletionWizardPage successWizardPage;
        private PictureBox pictureBox2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private WizardPage processingWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private WizardPage errorOccurredWizardPage;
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
        private WizardPage selectDestinationWizardPage;
        private WizardPage welcomeWizardPage;
        private BackgroundWorker restoreBackgroundWorker;
        private BackgroundWorker fillFilesListBackgroundWorker;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit NewFolderNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl13;
        private DevExpress.XtraBars.BarDockControl barDockControl14;
        private DevExpress.XtraBars.BarDockControl barDockControl15;
        private DevExpress.XtraBars.BarDockControl barDockControl16;
        private DevExpress.XtraBars.BarDockControl barDockControl17;
        private DevExpress.XtraBars.BarDockControl barDockControl18;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl9;
        private DevExpress.XtraBars.BarDockControl barDockControl10;
        private DevExpress.XtraBars.BarDockControl barDockControl11;
        private DevExpress.XtraBars.BarDockControl barDockControl12;

        /// <summary>
        /// Filled by the scan worker on a background thread and by Open on the UI thread, so
        /// clearing and adding happen under a lock on this list. The grid only ever receives an
        /// array copy of it.
        /// </summary>
        private readonly List<BackupArchiveFileInfo>     _backupArchiveFiles = new List<BackupArchiveFileInfo>();
        /// <summary>
        /// Check-mark selection over filesGridView; its SelectedCount drives the Next button and
        /// the open link.
        /// </summary>
        private readonly GridCheckMarksSelection _selection = new GridCheckMarksSelection();
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdOpen;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit openItemHyperLink;
        private MyGridControl filesGridControl;
        private MyGridView filesGridView;
        private GridColumn nameGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
        private PictureBox warningsPictureBox;

        /// <summary>
        /// Null while a restore runs; set to the restored folder only when RestoreBackup returns
        /// without throwing, so callers can read it after the dialog closes.
        /// </summary>
        public ZlpFileOrDirectoryInfo ProjectPathToLoad { get; private set; }

        public RestoreBackupSkinnedWizardForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                _selection.WantClearSelectionOnClick = true;
            }
        }

        /// <summary>
        /// The nullable flags mean "leave unchanged", so only pages that assign a flag change their
        /// button. Any page not listed here throws, so a new wizard page must be added to this
        /// chain and to CustomizeCommandButtons.
        /// </summary>
        public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
        {
            {
                base.DoUpdateUI(information);

                bool? allowNextButton = null;
                bool? allowPreviousButton = null;
                bool? allowCancelButton = null;

                if (wizardControl.SelectedPage == listLoadingWizardPage)
                {
                    allowPreviousButton = false;
                }
                else if (wizardControl.SelectedPage == welcomeWizardPage)
                {
                    // Next is enabled only for exactly one checked archive; with none or with two
                    // or more it stays off, because doRestore reads only selected row 0.
                    allowNextButton = _selection.SelectedCount == 1;
                    // The link appears once the grid holds rows, but is enabled only for a single
                    // selection, since its handler also reads row 0.
                    openItemHyperLink.Visible = filesGridView.DataRowCount > 0;
                    openItemHyperLink.Enabled = _selection.SelectedCount == 1;
                }
                else if (wizardControl.SelectedPage == selectDestinationWizardPage)
                {
                    // A name of only spaces, such as "   ", trims to "" and keeps Next disabled.
                    allowNextButton = !string.IsNullOrEmpty(NewFolderNameTextBox.Text.Trim());
                }
                else if (wizardControl.SelectedPage == processingWizardPage)
                {
                }
                else if (wizardControl.SelectedPage == errorOccurredWizardPage)
                {
                    allowNextButton = false;
                }
                else if (wizardControl.SelectedPage == successWizardPage)
                {
                }
                else
                    throw new Exception();

                if (allowCancelButton != null)
                    wizardControl.SelectedPage.AllowCancel = (bool) allowCancelButton;
                if (allowNextButton != null)
                    wizardControl.SelectedPage.AllowNext = (bool) allowNextButton;
                if (allowPreviousButton != null)
                    wizardControl.SelectedPage.AllowBack = (bool) allowPreviousButton;
            }
        }

        /// <summary>
        /// Finish is hidden on every page. The success page closes through the Cancel button
        /// relabelled Close, and the destination page's Next is relabelled Start because clicking
        /// it launches the restore.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;

            if (wizardControl.SelectedPage == listLoadingWizardPage)
            {
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == welcomeWizardPage)
            {
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == selectDestinationWizardPage)
            {
                e.CancelButton.Visible = true;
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
                throw new Exception();
        }

        /// <summary>
        /// The selection event is subscribed before the lists are filled, so that every later
        /// change of the checked row refreshes the buttons. All of this is skipped in the designer.
        /// </summary>
        private void RestoreBackupWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                _selection.SelectionChanged += selection_SelectionChanged;

                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void selection_SelectionChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// While either worker is busy, a close requested by the user (window button, Alt+F4) is
        /// refused. Other close reasons fall through and wait for both workers to stop before the
        /// form goes away.
        /// </summary>
        private void RestoreBackupWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (restoreBackgroundWorker.IsBusy || fillFilesListBackgroundWorker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
            }
            checkStopFillBackgroundWorker();
            checkStopRestoreBackgroundWorker();
        }

        /// <summary>
        /// Runs on a worker thread and touches no control directly; its input was collected on the
        /// UI thread by doRestore. Both Cancelable delegates poll CancellationPending, so a
        /// CancelAsync call reaches the controller and the progress callback alike. An exception
        /// thrown here ends up in e.Error of the completion handler.
        /// </summary>
        private void restoreBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var workerArgument = (RestoreWorkerInformation) e.Argument;

            // Cleared first, so that a failed or cancelled run leaves no stale folder from an
            // earlier run.
            ProjectPathToLoad = null;
            var restoreBackupResult = new ProjectRestoreBackupController(MainHost.Current, MainHost.Current, new Cancelable(
                                                                                                                                      delegate
                                                                                                                                      {
                                                                                                                                          return restoreBackgroundWorker.CancellationPending ? CancelMode.RequestCancel : CancelMode.ContinueExecution;
                                                                                                                                      }))
                .RestoreBackup(new RestoreBackupInformation()
                                   {
                                       BackupZipFilePath = workerArgument.ArchiveToRestore,
                                       NewWebName = workerArgument.NewWebsiteName,
                                       Progress = new Cancelable(
                                                                 delegate (object userState)
                                                                 {
					                                                 if (restoreBackgroundWorker.CancellationPending)
						                                                 return CancelMode.RequestCancel;
					                                                 else
						                                                 return CancelMode.ContinueExecution;
				                                                 })
                                   });
            ProjectPathToLoad = new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(restoreBackupResult.DestinationFolderPath));
            // A null Warnings list keeps _warnings null; otherwise empty and null entries are
            // dropped, e.g. ["a", "", null] becomes ["a"].
            _warnings = restoreBackupResult.Warnings?.Where(w => !string.IsNullOrEmpty(w)).ToList();
            // warningsPictureBox belongs to the UI thread, so the call is marshalled there; Invoke
            // waits until it has run.
            Invoke((MethodInvoker)checkShowWarnings);
        }

        /// <summary>
        ///   Progress changed der Wiederherstellungsarbeit.
        /// </summary>
        private void restoreBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread. Only a non-empty string in UserState is shown; null or any
            // other type hides the label and empties it.
            string status = e.UserState as string;
            if (string.IsNullOrEmpty(status))
            {
                statusLabel.Visible = false;
                statusLabel.Text = string.Empty;
            }
            else
            {
                statusLabel.Visible = true;
                statusLabel.Text = status;
            }
        }

        /// <summary>
        ///   Work of the restore is done.
        /// </summary>
        private void restoreBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancel shows either as the Cancelled flag or as an error that CancelHelper
            // recognises as a cancellation; both close the dialog with Cancel instead of showing
            // the error page.
            if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                _exception = e.Error;
                // False, so Back on the error page leads to the destination page and the restore
                // can be retried with another name.
                _isListFillError = false;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                PerformUpdateUI();
            }
            else
            {
                wizardControl.SelectedPage = successWizardPage;
                PerformUpdateUI();
                // Shows the warnings icon on the success page when the restore reported any
                // warning.
                checkShowWarnings();
            }
        }

        /// <summary>
        /// BringToFront keeps the icon above the other controls of the success page; clicking it
        /// lists the warnings.
        /// </summary>
        private void checkShowWarnings()
        {
            if (_warnings != null && _warnings.Count > 0)
            {
                warningsPictureBox.Visible = true;
                warningsPictureBox.BringToFront();
            }
            else
                warningsPictureBox.Visible = false;
        }


        /// <summary>
        /// Reads the folder name and the checked archive on the UI thread before the worker starts,
        /// since DoWork must not touch controls. Row 0 exists because Next is enabled only with
        /// exactly one checked row. RunWorkerAsync throws InvalidOperationException if the worker
        /// is still busy.
        /// </summary>
        private void doRestore()
        {
            var backupInformation =  new RestoreWorkerInformation()
                                       {
                                           NewWebsiteName = NewFolderNameTextBox.Text.Trim(),
                                           ArchiveToRestore = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).File
                                       };
            PerformUpdateUI();
            restoreBackgroundWorker.RunWorkerAsync(backupInformation);
            PerformUpdateUI();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; the work has to notice it. IsBusy turns false
        /// only after completion is posted back to this UI thread, so the loop pumps messages with
        /// DoEvents every 200 ms; a plain sleep would never see it change. The completion handler
        /// may therefore run inside this loop.
        /// </summary>
        private void checkStopRestoreBackgroundWorker()
        {
            if (restoreBackgroundWorker.IsBusy)
            {
                restoreBackgroundWorker.CancelAsync();
                while (restoreBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Same cancel-and-wait pattern as for the restore worker, applied to the archive scan.
        /// </summary>
        private void checkStopFillBackgroundWorker()
        {
            if (fillFilesListBackgroundWorker.IsBusy)
            {
                fillFilesListBackgroundWorker.CancelAsync();
                while (fillFilesListBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Shows the full trace text of the stored exception in a text window titled with the menu
        /// item's caption.
        /// </summary>
        private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string traceMessage = Logger.MakeTraceMessage(_exception);

            using (var form = new TextBoxForm())
            {
                form.Initialize(traceMessage, detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the stored exception in an object inspector so its properties and inner exceptions
        /// can be browsed.
        /// </summary>
        private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var form = new ObjectInspectorForm(null, _exception))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// While the restore runs, Yes on the confirmation (No is the default) stops the worker and
        /// closes with OK. No sets DialogResult to None, which keeps the modal form open. On the
        /// loading page the same question is asked only while the scan is busy; an idle loading
        /// page closes at once with Cancel. The success page's relabelled Close button returns OK,
        /// and every other page returns Cancel.
        /// </summary>
        private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
        {
            if (wizardControl.SelectedPage == processingWizardPage)
            {
                var result = MyMessageBox.Show(new MyMessageBoxInformation()
                {
                    Owner = this,
                    Text = Resources.SR_ConfirmCancelCopying,
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                });
                if (result == DialogResult.Yes)
                {
                    checkStopRestoreBackgroundWorker();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == listLoadingWizardPage)
            {
                if (fillFilesListBackgroundWorker.IsBusy)
                {
                    var result = MyMessageBox.Show(new MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Resources.SR_ConfirmCancelCopying,
                        Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    });
                    if (result == DialogResult.Yes)
                    {
                        checkStopFillBackgroundWorker();
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Only the destination page is handled here. The processing page is selected before the
        /// worker starts, so the buttons already reflect a running restore, and Handled stops the
        /// wizard from applying its own page step afterwards. On the other pages the default Next
        /// follows the page order set in InitializeComponent.
        /// </summary>
        private void wizardControl_NextButtonClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (wizardControl.SelectedPage == selectDestinationWizardPage)
            {
                wizardControl.SelectedPage = processingWizardPage;
                doRestore();
                e.Handled = true;
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// From the error page, a failed scan returns to the archive list and a failed restore to
        /// the folder name page; other pages use the default Back order.
        /// </summary>
        private void wizardControl_PreviousButtonClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = _isListFillError ? welcomeWizardPage : selectDestinationWizardPage;
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// The name is prefilled only when the user arrives from the archive list, has not typed a
        /// name yet and has checked an archive. GetUniqueFolderNameInFolder derives a free name in
        /// the projects folder from the archive's Name, and only its last path segment is kept.
        /// </summary>
        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (wizardControl.SelectedPage == selectDestinationWizardPage
                && e.PrevPage == welcomeWizardPage
                && !_everChangedTextManually
                && _selection.SelectedCount > 0)
            {
                // The finally block resets the flag even if building the name throws, so later
                // edits still count as manual.
                _ignoreTextChange = true; // No selection of text!
                try
                {
                    NewFolderNameTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath(SybeNixFileHelper.GetUniqueFolderNameInFolder(MainHost.Current.FolderStorageManager.ProjectsFolder.FullName,
                                                                                             ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).Name));
                    NewFolderNameTextBox.Focus();
                    // Places the caret after the proposed name instead of selecting it, so typing
                    // appends rather than replaces.
                    NewFolderNameTextBox.SelectionStart = NewFolderNameTextBox.Text.Length;
                    NewFolderNameTextBox.SelectionLength = 0;
                }
                finally
                {
                    _ignoreTextChange = false;
                }
            }

            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a worker thread, so the host's culture is applied here for any localised text
        /// produced during the scan. The list is cleared under its lock before new entries are
        /// added.
        /// </summary>
        private void fillFilesListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Current.ApplyCulture();
            lock (_backupArchiveFiles)
            {
                _backupArchiveFiles.Clear();
            }
            // Only files matching "Backup - *.zip", in any subfolder of the destination that the
            // loaded project's backup settings name (else the default folder), are listed. Other
            // archives can be added only through the Open button.
            var project = MainHost.Current.CurrentProject;
            var backupFolder = project.IsLoaded ? new ProjectBackupSettings(project, MainHost.Current).GetDestinationFolderPath(true) : MainHost.Current.FolderStorageManager.BackupFolder;
            ZlpFileInfo[] zlpFilesForProject = backupFolder.GetFiles("Backup - *.zip", SearchOption.AllDirectories);
            // Checked once more after the search and before the loop, so a cancel issued during a
            // long recursive search takes effect before any file is added. CheckThrowCancel ends
            // DoWork with an exception that the completion handler treats as a cancel.
            checkThrowWantCancelFillBackgroundWorker();
            foreach (var file in zlpFilesForProject)
            {
                checkThrowWantCancelFillBackgroundWorker();
                // Each found file is wrapped again from its full path before being added under the
                // list's lock.
                addFileToArchiveList(new ZlpFileInfo(file.FullName));
            }
        }

        private void checkThrowWantCancelFillBackgroundWorker()
        {
            CancelHelper.CheckThrowCancel(fillFilesListBackgroundWorker);
        }

        private void fillFilesListBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Even on cancel the grid shows the archives collected so far and the list page opens. An
        /// error shows the error page with _isListFillError set, so Back returns to the list page.
        /// </summary>
        private void fillFilesListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
            {
                fillFilesGrid();
                wizardControl.SelectedPage = welcomeWizardPage;
                return;
            }
            if(e.Error != null)
            {
                _exception = e.Error;
                _isListFillError = true;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                PerformUpdateUI();
                return;
            }

            fillFilesGrid();

            wizardControl.SelectedPage = welcomeWizardPage;
        }

        /// <summary>
        /// The check-mark column is attached once and placed first. Each call binds a fresh array
        /// copy; CustomColumnSort and CmdOpen_Click cast DataSource back to
        /// BackupArchiveFileInfo[], so the source must stay an array of that type.
        /// </summary>
        private void fillFilesGrid()
        {
            if (!_everAttachedChecks)
            {
                _everAttachedChecks = true;
                _selection.Attach(filesGridView);
                _selection.CheckMarkColumn.VisibleIndex = 0;
            }

            filesGridControl.DataSource = _backupArchiveFiles.ToArray();
        }

        /// <summary>
        /// Called from both the scan thread and the UI thread, hence the lock on the shared list.
        /// </summary>
        private void addFileToArchiveList(ZlpFileInfo file)
        {
            lock (_backupArchiveFiles)
            {
                _backupArchiveFiles.Add(new BackupArchiveFileInfo(file));
            }
        }

        /// <summary>
        /// The scan starts only once the form is visible, so the loading page and its marquee are
        /// on screen while it runs; the UI is refreshed before and after because the worker's
        /// IsBusy changes.
        /// </summary>
        private void RestoreBackupWizardForm_Shown(object sender, EventArgs e)
        {
            PerformUpdateUI();
            fillFilesListBackgroundWorker.RunWorkerAsync();
            PerformUpdateUI();
        }

        /// <summary>
        /// The chosen file is appended to the list, the grid is rebound and any running scan is
        /// stopped. The loop then finds the new file by full path, ignoring case. i is an index
        /// into the bound array, so GetRowHandle converts it to the row handle of the sorted grid
        /// before the row is checked. If the path is listed twice, the first match in array order
        /// is checked.
        /// </summary>
        private void CmdOpen_Click(object sender, EventArgs e)
        {
            using (var openDialog = new OpenFileDialog())
            {
                openDialog.CheckFileExists = true;
                openDialog.CheckPathExists = true;
                openDialog.Filter = Resources.BackupFiles + "|*.zip";
                openDialog.FilterIndex = 1;
                openDialog.RestoreDirectory = true;
                openDialog.InitialDirectory =  MainHost.Current.FolderStorageManager.BackupFolder.FullName;

                if (openDialog.ShowDialog(this) == DialogResult.OK)
                {
                    ZlpFileInfo selectionFileInfo = new ZlpFileInfo( openDialog.FileName);
                    addFileToArchiveList(selectionFileInfo);
                    fillFilesGrid();
                    checkStopFillBackgroundWorker();
                    PerformUpdateUI();

                    // Auswahl im Grid selektieren.
                    var items = (BackupArchiveFileInfo[])filesGridView.DataSource;
                    for(int i = 0; i < items.Length; i++)
                    {
                        if (string.Compare(items[i].File.FullName, selectionFileInfo.FullName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var rowHandle = filesGridView.GetRowHandle(i);
                            _selection.SelectRow(rowHandle, true, _selection.View);
                            break;
                        }
                    }
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Both visible columns display formatted text (PrintableFileSize, FormattedFileChangeDate)
        /// and use custom sort mode, so rows are ordered by the raw FileSize and FileChangeDate of
        /// the bound array. Sorting the text would place a size like "9 KB" after "10 KB". Other
        /// columns keep the grid's default sort.
        /// </summary>
        private void filesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if(e.Column == sizeGridColumn)
            {
                var left = ((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex1];
                var right = ((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(left.FileSize, right.FileSize);
            }
            else if(e.Column == modifiedAtGridColumn)
            {
                var left = ((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex1];
                var right = ((BackupArchiveFileInfo[])filesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(left.FileChangeDate, right.FileChangeDate);
            }
        }

        /// <summary>
        /// Wired to TextChanged. Any change made while _ignoreTextChange is false counts as a user
        /// edit and refreshes the Next button.
        /// </summary>
        private void NewFolderNameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            if (!_ignoreTextChange)
            {
                _everChangedTextManually = true;
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Handled keeps the editor from running its own link action; the host opens the checked
        /// archive with ShellExecute. The link is enabled only when exactly one row is checked.
        /// </summary>
        private void openItemHyperLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            ZlpFileInfo zipFile = ((BackupArchiveFileInfo)_selection.GetSelectedRow(0)).File;
            ((RuntimeAppBaseHost)MainHost.Current).ShellExecute(zipFile.FullName);
        }

        /// <summary>
        /// Lists each warning of the last restore, separated by a blank line, in a text window
        /// titled with the warnings resource.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            string trace = string.Join(Environment.NewLine + Environment.NewLine, _warnings);
            using (var form = new TextBoxForm())
            {
                form.Initialize(trace, Resources.Warnings);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Moving the focused row, by mouse or keyboard, also checks that row in the check-mark
        /// selection.
        /// </summary>
        private void filesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            _selection.SelectRow(e.FocusedRowHandle, true, filesGridView);
        }

        private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components container, which owns the popup menu, bar manager and
        /// tooltip controller, before the base class cleans up.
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
        /// Designer layout. The page order here (loading, list, destination, processing, error,
        /// success) is the order that the default Next and Back follow. The grid's default sort is
        /// by modification date, newest first. Every handler in this class is wired here, so
        /// renaming one means updating its wiring here. Both workers support cancellation and
        /// progress reports.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreBackupSkinnedWizardForm));
            panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            listLoadingWizardPage = new WelcomeWizardPage();
            marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            successWizardPage = new CompletionWizardPage();
            warningsPictureBox = new PictureBox();
            pictureBox2 = new PictureBox();
            labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            processingWizardPage = new WizardPage();
            progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            errorOccurredWizardPage = new WizardPage();
            optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
            detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControl9 = new DevExpress.XtraBars.BarDockControl();
            barDockControl10 = new DevExpress.XtraBars.BarDockControl();
            barDockControl11 = new DevExpress.XtraBars.BarDockControl();
            barDockControl12 = new DevExpress.XtraBars.BarDockControl();
            errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            selectDestinationWizardPage = new WizardPage();
            NewFolderNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            welcomeWizardPage = new WizardPage();
            filesGridControl = new MyGridControl();
            filesGridView = new MyGridView();
            nameGridColumn = new GridColumn();
            sizeGridColumn = new GridColumn();
            modifiedAtGridColumn = new GridColumn();
            nonVisibleFileExists = new GridColumn();
            nonVisibleSizeNumeric = new GridColumn();
            nonVisibleFileChangeDate = new GridColumn();
            openItemHyperLink = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            CmdOpen = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            restoreBackgroundWorker = new BackgroundWorker();
            fillFilesListBackgroundWorker = new BackgroundWorker();
            toolTipController1 = new DevExpress.Utils.ToolTipController(components);
            barDockControl13 = new DevExpress.XtraBars.BarDockControl();
            barDockControl14 = new DevExpress.XtraBars.BarDockControl();
            barDockControl15 = new DevExpress.XtraBars.BarDockControl();
            barDockControl16 = new DevExpress.XtraBars.BarDockControl();
            barDockControl17 = new DevExpress.XtraBars.BarDockControl();
            barDockControl18 = new DevExpress.XtraBars.BarDockControl();
            ((ISupportInitialize)(panel1)).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)(wizardControl)).BeginInit();
            wizardControl.SuspendLayout();
            listLoadingWizardPage.SuspendLayout();
            ((ISupportInitialize)(marqueeProgressBarControl1.Properties)).BeginInit();
            successWizardPage.SuspendLayout();
            ((ISupportInitialize)(warningsPictureBox)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            processingWizardPage.SuspendLayout();
            ((ISupportInitialize)(progressBarMarquee.Properties)).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ((ISupportInitialize)(optionsPopupMenu)).BeginInit();
            ((ISupportInitialize)(barManager)).BeginInit();
            ((ISupportInitialize)(errorTextMemoEdit.Properties)).BeginInit();
            selectDestinationWizardPage.SuspendLayout();
            ((ISupportInitialize)(NewFolderNameTextBox.Properties)).BeginInit();
            welcomeWizardPage.SuspendLayout();
            ((ISupportInitialize)(filesGridControl)).BeginInit();
            ((ISupportInitialize)(filesGridView)).BeginInit();
            ((ISupportInitialize)(openItemHyperLink.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            toolTipController1.SetAllowHtmlText(panel1, (DevExpress.Utils.DefaultBoolean)resources.GetObject("panel1.AllowHtmlText"));
            panel1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panel1.Appearance.BackColor");
            panel1.Appearance.FontSizeDelta = (int)resources.GetObject("panel1.Appearance.FontSizeDelta");
            panel1.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("panel1.Appearance.FontStyleDelta");
            panel1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panel1.Appearance.GradientMode");
            panel1.Appearance.Image = (System.Drawing.Image)resources.GetObject("panel1.Appearance.Image");
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(wizardControl);
            panel1.Name = "panel1";
            toolTipController1.SetTitle(panel1, resources.GetString("panel1.Title"));
            toolTipController1.SetToolTip(panel1, resources.GetString("panel1.ToolTip"));
            toolTipController1.SetToolTipIconType(panel1, (DevExpress.Utils.ToolTipIconType)resources.GetObject("panel1.ToolTipIconType"));
            // 
            // wizardControl
            // 
            resources.ApplyResources(wizardControl, "wizardControl");
            wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            toolTipController1.SetAllowHtmlText(wizardControl, (DevExpress.Utils.DefaultBoolean)resources.GetObject("wizardControl.AllowHtmlText"));
            wizardControl.AllowTransitionAnimation = false;
            wizardControl.Controls.Add(listLoadingWizardPage);
            wizardControl.Controls.Add(successWizardPage);
            wizardControl.Controls.Add(processingWizardPage);
            wizardControl.Controls.Add(errorOccurredWizardPage);
            wizardControl.Controls.Add(selectDestinationWizardPage);
            wizardControl.Controls.Add(welcomeWizardPage);
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange(new BaseWizardPage[] {
                listLoadingWizardPage,
                welcomeWizardPage,
                selectDestinationWizardPage,
                processingWizardPage,
                errorOccurredWizardPage,
                successWizardPage});
            toolTipController1.SetTitle(wizardControl, resources.GetString("wizardControl.Title"));
            toolTipController1.SetToolTip(wizardControl, resources.GetString("wizardControl.ToolTip"));
            toolTipController1.SetToolTipIconType(wizardControl, (DevExpress.Utils.ToolTipIconType)resources.GetObject("wizardControl.ToolTipIconType"));
            wizardControl.WizardStyle = WizardStyle.WizardAero;
            wizardControl.SelectedPageChanged += new WizardPageChangedEventHandler(wizardControl_SelectedPageChanged);
            wizardControl.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl_SelectedPageChanging);
            wizardControl.CancelClick += new CancelEventHandler(wizardControl_CancelButtonClick);
            wizardControl.NextClick += new WizardCommandButtonClickEventHandler(wizardControl_NextButtonClick);
            wizardControl.PrevClick += new WizardCommandButtonClickEventHandler(wizardControl_PreviousButtonClick);
            wizardControl.CustomizeCommandButtons += new WizardCustomizeCommandButtonsEventHandler(wizardControl_CustomizeCommandButtons);
            // 
            // listLoadingWizardPage
            // 
            resources.ApplyResources(listLoadingWizardPage, "listLoadingWizardPage");
            toolTipController1.SetAllowHtmlText(listLoadingWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("listLoadingWizardPage.AllowHtmlText"));
            listLoadingWizardPage.Controls.Add(marqueeProgressBarControl1);
            listLoadingWizardPage.Controls.Add(myLabelControl1);
            listLoadingWizardPage.Name = "listLoadingWizardPage";
            toolTipController1.SetTitle(listLoadingWizardPage, resources.GetString("listLoadingWizardPage.Title"));
            toolTipController1.SetToolTip(listLoadingWizardPage, resources.GetString("listLoadingWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(listLoadingWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("listLoadingWizardPage.ToolTipIconType"));
            // 
            // marqueeProgressBarControl1
            // 
            resources.ApplyResources(marqueeProgressBarControl1, "marqueeProgressBarControl1");
            marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            marqueeProgressBarControl1.Properties.AccessibleDescription = resources.GetString("marqueeProgressBarControl1.Properties.AccessibleDescription");
            marqueeProgressBarControl1.Properties.AccessibleName = resources.GetString("marqueeProgressBarControl1.Properties.AccessibleName");
            marqueeProgressBarControl1.Properties.AutoHeight = (bool)resources.GetObject("marqueeProgressBarControl1.Properties.AutoHeight");
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(myLabelControl1, "myLabelControl1");
            myLabelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("myLabelControl1.Appearance.Font");
            myLabelControl1.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl1.Appearance.FontSizeDelta");
            myLabelControl1.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("myLabelControl1.Appearance.FontStyleDelta");
            myLabelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("myLabelControl1.Appearance.GradientMode");
            myLabelControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("myLabelControl1.Appearance.Image");
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseTextOptions = true;
            myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myLabelControl1.Name = "myLabelControl1";
            // 
            // successWizardPage
            // 
            resources.ApplyResources(successWizardPage, "successWizardPage");
            toolTipController1.SetAllowHtmlText(successWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("successWizardPage.AllowHtmlText"));
            successWizardPage.Controls.Add(warningsPictureBox);
            successWizardPage.Controls.Add(pictureBox2);
            successWizardPage.Controls.Add(labelSuccessCount);
            successWizardPage.Name = "successWizardPage";
            toolTipController1.SetTitle(successWizardPage, resources.GetString("successWizardPage.Title"));
            toolTipController1.SetToolTip(successWizardPage, resources.GetString("successWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(successWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("successWizardPage.ToolTipIconType"));
            // 
            // warningsPictureBox
            // 
            resources.ApplyResources(warningsPictureBox, "warningsPictureBox");
            toolTipController1.SetAllowHtmlText(warningsPictureBox, (DevExpress.Utils.DefaultBoolean)resources.GetObject("warningsPictureBox.AllowHtmlText"));
            warningsPictureBox.Cursor = Cursors.Hand;
            warningsPictureBox.Name = "warningsPictureBox";
            warningsPictureBox.TabStop = false;
            toolTipController1.SetTitle(warningsPictureBox, resources.GetString("warningsPictureBox.Title"));
            toolTipController1.SetToolTip(warningsPictureBox, resources.GetString("warningsPictureBox.ToolTip"));
            toolTipController1.SetToolTipIconType(warningsPictureBox, (DevExpress.Utils.ToolTipIconType)resources.GetObject("warningsPictureBox.ToolTipIconType"));
            warningsPictureBox.Click += new EventHandler(pictureBox1_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(pictureBox2, "pictureBox2");
            toolTipController1.SetAllowHtmlText(pictureBox2, (DevExpress.Utils.DefaultBoolean)resources.GetObject("pictureBox2.AllowHtmlText"));
            pictureBox2.BackColor = System.Drawing.Color.Transparent;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            toolTipController1.SetTitle(pictureBox2, resources.GetString("pictureBox2.Title"));
            toolTipController1.SetToolTip(pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            toolTipController1.SetToolTipIconType(pictureBox2, (DevExpress.Utils.ToolTipIconType)resources.GetObject("pictureBox2.ToolTipIconType"));
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(labelSuccessCount, "labelSuccessCount");
            labelSuccessCount.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelSuccessCount.Appearance.Font");
            labelSuccessCount.Appearance.FontSizeDelta = (int)resources.GetObject("labelSuccessCount.Appearance.FontSizeDelta");
            labelSuccessCount.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("labelSuccessCount.Appearance.FontStyleDelta");
            labelSuccessCount.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelSuccessCount.Appearance.GradientMode");
            labelSuccessCount.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelSuccessCount.Appearance.Image");
            labelSuccessCount.Appearance.Options.UseFont = true;
            labelSuccessCount.Appearance.Options.UseTextOptions = true;
            labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelSuccessCount.Name = "labelSuccessCount";
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(processingWizardPage, "processingWizardPage");
            toolTipController1.SetAllowHtmlText(processingWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("processingWizardPage.AllowHtmlText"));
            processingWizardPage.Controls.Add(progressBarMarquee);
            processingWizardPage.Controls.Add(statusLabel);
            processingWizardPage.Name = "processingWizardPage";
            toolTipController1.SetTitle(processingWizardPage, resources.GetString("processingWizardPage.Title"));
            toolTipController1.SetToolTip(processingWizardPage, resources.GetString("processingWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(processingWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("processingWizardPage.ToolTipIconType"));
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
            statusLabel.Appearance.FontSizeDelta = (int)resources.GetObject("statusLabel.Appearance.FontSizeDelta");
            statusLabel.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("statusLabel.Appearance.FontStyleDelta");
            statusLabel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("statusLabel.Appearance.GradientMode");
            statusLabel.Appearance.Image = (System.Drawing.Image)resources.GetObject("statusLabel.Appearance.Image");
            statusLabel.Appearance.Options.UseFont = true;
            statusLabel.Appearance.Options.UseTextOptions = true;
            statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            statusLabel.Name = "statusLabel";
            // 
            // errorOccurredWizardPage
            // 
            resources.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
            toolTipController1.SetAllowHtmlText(errorOccurredWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("errorOccurredWizardPage.AllowHtmlText"));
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
            errorOccurredWizardPage.Controls.Add(barDockControl11);
            errorOccurredWizardPage.Controls.Add(barDockControl12);
            errorOccurredWizardPage.Controls.Add(barDockControl10);
            errorOccurredWizardPage.Controls.Add(barDockControl9);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            toolTipController1.SetTitle(errorOccurredWizardPage, resources.GetString("errorOccurredWizardPage.Title"));
            toolTipController1.SetToolTip(errorOccurredWizardPage, resources.GetString("errorOccurredWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(errorOccurredWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("errorOccurredWizardPage.ToolTipIconType"));
            // 
            // optionsButton
            // 
            resources.ApplyResources(optionsButton, "optionsButton");
            optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("optionsButton.Appearance.Font");
            optionsButton.Appearance.FontSizeDelta = (int)resources.GetObject("optionsButton.Appearance.FontSizeDelta");
            optionsButton.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("optionsButton.Appearance.FontStyleDelta");
            optionsButton.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("optionsButton.Appearance.GradientMode");
            optionsButton.Appearance.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Appearance.Image");
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(detailedErrorsButton),
                new DevExpress.XtraBars.LinkPersistInfo(underylingExceptionButton)});
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("optionsPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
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
            barManager.DockControls.Add(barDockControl9);
            barManager.DockControls.Add(barDockControl10);
            barManager.DockControls.Add(barDockControl11);
            barManager.DockControls.Add(barDockControl12);
            barManager.Form = errorOccurredWizardPage;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                detailedErrorsButton,
                underylingExceptionButton});
            barManager.MaxItemId = 5;
            // 
            // barDockControl9
            // 
            resources.ApplyResources(barDockControl9, "barDockControl9");
            barDockControl9.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl9.Appearance.FontSizeDelta");
            barDockControl9.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl9.Appearance.FontStyleDelta");
            barDockControl9.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl9.Appearance.GradientMode");
            barDockControl9.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl9.Appearance.Image");
            barDockControl9.CausesValidation = false;
            // 
            // barDockControl10
            // 
            resources.ApplyResources(barDockControl10, "barDockControl10");
            barDockControl10.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl10.Appearance.FontSizeDelta");
            barDockControl10.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl10.Appearance.FontStyleDelta");
            barDockControl10.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl10.Appearance.GradientMode");
            barDockControl10.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl10.Appearance.Image");
            barDockControl10.CausesValidation = false;
            // 
            // barDockControl11
            // 
            resources.ApplyResources(barDockControl11, "barDockControl11");
            barDockControl11.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl11.Appearance.FontSizeDelta");
            barDockControl11.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl11.Appearance.FontStyleDelta");
            barDockControl11.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl11.Appearance.GradientMode");
            barDockControl11.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl11.Appearance.Image");
            barDockControl11.CausesValidation = false;
            // 
            // barDockControl12
            // 
            resources.ApplyResources(barDockControl12, "barDockControl12");
            barDockControl12.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl12.Appearance.FontSizeDelta");
            barDockControl12.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl12.Appearance.FontStyleDelta");
            barDockControl12.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl12.Appearance.GradientMode");
            barDockControl12.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl12.Appearance.Image");
            barDockControl12.CausesValidation = false;
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
            errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
            errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font");
            errorTextMemoEdit.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("errorTextMemoEdit.Properties.Appearance.FontSizeDelta");
            errorTextMemoEdit.Properties.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("errorTextMemoEdit.Properties.Appearance.FontStyleDelta");
            errorTextMemoEdit.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode");
            errorTextMemoEdit.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image");
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta");
            barDockControlLeft.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta");
            barDockControlLeft.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlLeft.Appearance.GradientMode");
            barDockControlLeft.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlLeft.Appearance.Image");
            barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlRight.Appearance.FontSizeDelta");
            barDockControlRight.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlRight.Appearance.FontStyleDelta");
            barDockControlRight.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlRight.Appearance.GradientMode");
            barDockControlRight.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlRight.Appearance.Image");
            barDockControlRight.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta");
            barDockControlBottom.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta");
            barDockControlBottom.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlBottom.Appearance.GradientMode");
            barDockControlBottom.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlBottom.Appearance.Image");
            barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlTop.Appearance.FontSizeDelta");
            barDockControlTop.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlTop.Appearance.FontStyleDelta");
            barDockControlTop.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlTop.Appearance.GradientMode");
            barDockControlTop.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlTop.Appearance.Image");
            barDockControlTop.CausesValidation = false;
            // 
            // barDockControl3
            // 
            resources.ApplyResources(barDockControl3, "barDockControl3");
            barDockControl3.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl3.Appearance.FontSizeDelta");
            barDockControl3.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl3.Appearance.FontStyleDelta");
            barDockControl3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl3.Appearance.GradientMode");
            barDockControl3.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl3.Appearance.Image");
            barDockControl3.CausesValidation = false;
            // 
            // barDockControl4
            // 
            resources.ApplyResources(barDockControl4, "barDockControl4");
            barDockControl4.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl4.Appearance.FontSizeDelta");
            barDockControl4.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl4.Appearance.FontStyleDelta");
            barDockControl4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl4.Appearance.GradientMode");
            barDockControl4.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl4.Appearance.Image");
            barDockControl4.CausesValidation = false;
            // 
            // barDockControl2
            // 
            resources.ApplyResources(barDockControl2, "barDockControl2");
            barDockControl2.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl2.Appearance.FontSizeDelta");
            barDockControl2.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl2.Appearance.FontStyleDelta");
            barDockControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl2.Appearance.GradientMode");
            barDockControl2.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl2.Appearance.Image");
            barDockControl2.CausesValidation = false;
            // 
            // barDockControl1
            // 
            resources.ApplyResources(barDockControl1, "barDockControl1");
            barDockControl1.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl1.Appearance.FontSizeDelta");
            barDockControl1.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl1.Appearance.FontStyleDelta");
            barDockControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl1.Appearance.GradientMode");
            barDockControl1.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl1.Appearance.Image");
            barDockControl1.CausesValidation = false;
            // 
            // barDockControl7
            // 
            resources.ApplyResources(barDockControl7, "barDockControl7");
            barDockControl7.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl7.Appearance.FontSizeDelta");
            barDockControl7.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl7.Appearance.FontStyleDelta");
            barDockControl7.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl7.Appearance.GradientMode");
            barDockControl7.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl7.Appearance.Image");
            barDockControl7.CausesValidation = false;
            // 
            // barDockControl8
            // 
            resources.ApplyResources(barDockControl8, "barDockControl8");
            barDockControl8.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl8.Appearance.FontSizeDelta");
            barDockControl8.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl8.Appearance.FontStyleDelta");
            barDockControl8.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl8.Appearance.GradientMode");
            barDockControl8.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl8.Appearance.Image");
            barDockControl8.CausesValidation = false;
            // 
            // barDockControl6
            // 
            resources.ApplyResources(barDockControl6, "barDockControl6");
            barDockControl6.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl6.Appearance.FontSizeDelta");
            barDockControl6.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl6.Appearance.FontStyleDelta");
            barDockControl6.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl6.Appearance.GradientMode");
            barDockControl6.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl6.Appearance.Image");
            barDockControl6.CausesValidation = false;
            // 
            // barDockControl5
            // 
            resources.ApplyResources(barDockControl5, "barDockControl5");
            barDockControl5.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl5.Appearance.FontSizeDelta");
            barDockControl5.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl5.Appearance.FontStyleDelta");
            barDockControl5.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl5.Appearance.GradientMode");
            barDockControl5.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl5.Appearance.Image");
            barDockControl5.CausesValidation = false;
            // 
            // selectDestinationWizardPage
            // 
            resources.ApplyResources(selectDestinationWizardPage, "selectDestinationWizardPage");
            toolTipController1.SetAllowHtmlText(selectDestinationWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("selectDestinationWizardPage.AllowHtmlText"));
            selectDestinationWizardPage.Controls.Add(NewFolderNameTextBox);
            selectDestinationWizardPage.Controls.Add(labelControl8);
            selectDestinationWizardPage.Name = "selectDestinationWizardPage";
            toolTipController1.SetTitle(selectDestinationWizardPage, resources.GetString("selectDestinationWizardPage.Title"));
            toolTipController1.SetToolTip(selectDestinationWizardPage, resources.GetString("selectDestinationWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(selectDestinationWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("selectDestinationWizardPage.ToolTipIconType"));
            // 
            // NewFolderNameTextBox
            // 
            resources.ApplyResources(NewFolderNameTextBox, "NewFolderNameTextBox");
            NewFolderNameTextBox.Bold = false;
            NewFolderNameTextBox.Name = "NewFolderNameTextBox";
            NewFolderNameTextBox.Properties.AccessibleDescription = resources.GetString("NewFolderNameTextBox.Properties.AccessibleDescription");
            NewFolderNameTextBox.Properties.AccessibleName = resources.GetString("NewFolderNameTextBox.Properties.AccessibleName");
            NewFolderNameTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("NewFolderNameTextBox.Properties.Appearance.Font");
            NewFolderNameTextBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("NewFolderNameTextBox.Properties.Appearance.FontSizeDelta");
            NewFolderNameTextBox.Properties.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("NewFolderNameTextBox.Properties.Appearance.FontStyleDelta");
            NewFolderNameTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("NewFolderNameTextBox.Properties.Appearance.GradientMode");
            NewFolderNameTextBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("NewFolderNameTextBox.Properties.Appearance.Image");
            NewFolderNameTextBox.Properties.Appearance.Options.UseFont = true;
            NewFolderNameTextBox.Properties.AutoHeight = (bool)resources.GetObject("NewFolderNameTextBox.Properties.AutoHeight");
            NewFolderNameTextBox.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("NewFolderNameTextBox.Properties.Mask.AutoComplete");
            NewFolderNameTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("NewFolderNameTextBox.Properties.Mask.BeepOnError");
            NewFolderNameTextBox.Properties.Mask.EditMask = resources.GetString("NewFolderNameTextBox.Properties.Mask.EditMask");
            NewFolderNameTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("NewFolderNameTextBox.Properties.Mask.IgnoreMaskBlank");
            NewFolderNameTextBox.Properties.Mask.MaskType = (MaskType)resources.GetObject("NewFolderNameTextBox.Properties.Mask.MaskType");
            NewFolderNameTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("NewFolderNameTextBox.Properties.Mask.PlaceHolder");
            NewFolderNameTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("NewFolderNameTextBox.Properties.Mask.SaveLiteral");
            NewFolderNameTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("NewFolderNameTextBox.Properties.Mask.ShowPlaceHolders");
            NewFolderNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("NewFolderNameTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            NewFolderNameTextBox.Properties.NullValuePrompt = resources.GetString("NewFolderNameTextBox.Properties.NullValuePrompt");
            NewFolderNameTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("NewFolderNameTextBox.Properties.NullValuePromptShowForEmptyValue");
            NewFolderNameTextBox.TextChanged += new EventHandler(NewFolderNameTextBox_EditValueChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl8.Appearance.Font");
            labelControl8.Appearance.FontSizeDelta = (int)resources.GetObject("labelControl8.Appearance.FontSizeDelta");
            labelControl8.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("labelControl8.Appearance.FontStyleDelta");
            labelControl8.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("labelControl8.Appearance.GradientMode");
            labelControl8.Appearance.Image = (System.Drawing.Image)resources.GetObject("labelControl8.Appearance.Image");
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Name = "labelControl8";
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(welcomeWizardPage, "welcomeWizardPage");
            toolTipController1.SetAllowHtmlText(welcomeWizardPage, (DevExpress.Utils.DefaultBoolean)resources.GetObject("welcomeWizardPage.AllowHtmlText"));
            welcomeWizardPage.Controls.Add(filesGridControl);
            welcomeWizardPage.Controls.Add(openItemHyperLink);
            welcomeWizardPage.Controls.Add(CmdOpen);
            welcomeWizardPage.Name = "welcomeWizardPage";
            toolTipController1.SetTitle(welcomeWizardPage, resources.GetString("welcomeWizardPage.Title"));
            toolTipController1.SetToolTip(welcomeWizardPage, resources.GetString("welcomeWizardPage.ToolTip"));
            toolTipController1.SetToolTipIconType(welcomeWizardPage, (DevExpress.Utils.ToolTipIconType)resources.GetObject("welcomeWizardPage.ToolTipIconType"));
            // 
            // filesGridControl
            // 
            resources.ApplyResources(filesGridControl, "filesGridControl");
            filesGridControl.Cursor = Cursors.Default;
            filesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("filesGridControl.EmbeddedNavigator.AccessibleDescription");
            filesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("filesGridControl.EmbeddedNavigator.AccessibleName");
            filesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("filesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip");
            filesGridControl.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("filesGridControl.EmbeddedNavigator.Anchor");
            filesGridControl.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)resources.GetObject("filesGridControl.EmbeddedNavigator.BackgroundImage");
            filesGridControl.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("filesGridControl.EmbeddedNavigator.BackgroundImageLayout");
            filesGridControl.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("filesGridControl.EmbeddedNavigator.ImeMode");
            filesGridControl.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)resources.GetObject("filesGridControl.EmbeddedNavigator.MaximumSize");
            filesGridControl.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("filesGridControl.EmbeddedNavigator.TextLocation");
            filesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("filesGridControl.EmbeddedNavigator.ToolTip");
            filesGridControl.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("filesGridControl.EmbeddedNavigator.ToolTipIconType");
            filesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("filesGridControl.EmbeddedNavigator.ToolTipTitle");
            filesGridControl.MainView = filesGridView;
            filesGridControl.Name = "filesGridControl";
            filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                filesGridView});
            // 
            // filesGridView
            // 
            resources.ApplyResources(filesGridView, "filesGridView");
            filesGridView.Columns.AddRange(new GridColumn[] {
                nameGridColumn,
                sizeGridColumn,
                modifiedAtGridColumn,
                nonVisibleFileExists,
                nonVisibleSizeNumeric,
                nonVisibleFileChangeDate});
            filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            filesGridView.GridControl = filesGridControl;
            filesGridView.Name = "filesGridView";
            filesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            filesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            filesGridView.OptionsBehavior.Editable = false;
            filesGridView.OptionsCustomization.AllowFilter = false;
            filesGridView.OptionsCustomization.AllowGroup = false;
            filesGridView.OptionsDetail.EnableMasterViewMode = false;
            filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            filesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            filesGridView.OptionsView.ShowGroupPanel = false;
            filesGridView.OptionsView.ShowIndicator = false;
            filesGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(filesGridView_SelectionChanged);
            filesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(filesGridView_FocusedRowChanged);
            filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(filesGridView_CustomColumnSort);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(nameGridColumn, "nameGridColumn");
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            // 
            // sizeGridColumn
            // 
            sizeGridColumn.AppearanceCell.FontSizeDelta = (int)resources.GetObject("sizeGridColumn.AppearanceCell.FontSizeDelta");
            sizeGridColumn.AppearanceCell.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("sizeGridColumn.AppearanceCell.FontStyleDelta");
            sizeGridColumn.AppearanceCell.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("sizeGridColumn.AppearanceCell.GradientMode");
            sizeGridColumn.AppearanceCell.Image = (System.Drawing.Image)resources.GetObject("sizeGridColumn.AppearanceCell.Image");
            sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sizeGridColumn.AppearanceHeader.FontSizeDelta = (int)resources.GetObject("sizeGridColumn.AppearanceHeader.FontSizeDelta");
            sizeGridColumn.AppearanceHeader.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("sizeGridColumn.AppearanceHeader.FontStyleDelta");
            sizeGridColumn.AppearanceHeader.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("sizeGridColumn.AppearanceHeader.GradientMode");
            sizeGridColumn.AppearanceHeader.Image = (System.Drawing.Image)resources.GetObject("sizeGridColumn.AppearanceHeader.Image");
            sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(sizeGridColumn, "sizeGridColumn");
            sizeGridColumn.FieldName = "PrintableFileSize";
            sizeGridColumn.MinWidth = 10;
            sizeGridColumn.Name = "sizeGridColumn";
            sizeGridColumn.OptionsColumn.AllowSize = false;
            sizeGridColumn.OptionsColumn.FixedWidth = true;
            sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // modifiedAtGridColumn
            // 
            resources.ApplyResources(modifiedAtGridColumn, "modifiedAtGridColumn");
            modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
            modifiedAtGridColumn.MinWidth = 10;
            modifiedAtGridColumn.Name = "modifiedAtGridColumn";
            modifiedAtGridColumn.OptionsColumn.AllowSize = false;
            modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
            modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // nonVisibleFileExists
            // 
            resources.ApplyResources(nonVisibleFileExists, "nonVisibleFileExists");
            nonVisibleFileExists.FieldName = "FileExists";
            nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            resources.ApplyResources(nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
            nonVisibleSizeNumeric.FieldName = "FileSize";
            nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            resources.ApplyResources(nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
            nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // openItemHyperLink
            // 
            openItemHyperLink.AllowAutoWidth = true;
            resources.ApplyResources(openItemHyperLink, "openItemHyperLink");
            openItemHyperLink.CausesValidation = false;
            openItemHyperLink.Name = "openItemHyperLink";
            openItemHyperLink.Properties.AccessibleDescription = resources.GetString("openItemHyperLink.Properties.AccessibleDescription");
            openItemHyperLink.Properties.AccessibleName = resources.GetString("openItemHyperLink.Properties.AccessibleName");
            openItemHyperLink.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("openItemHyperLink.Properties.Appearance.BackColor");
            openItemHyperLink.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("openItemHyperLink.Properties.Appearance.Font");
            openItemHyperLink.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("openItemHyperLink.Properties.Appearance.FontSizeDelta");
            openItemHyperLink.Properties.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("openItemHyperLink.Properties.Appearance.FontStyleDelta");
            openItemHyperLink.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("openItemHyperLink.Properties.Appearance.GradientMode");
            openItemHyperLink.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("openItemHyperLink.Properties.Appearance.Image");
            openItemHyperLink.Properties.Appearance.Options.UseBackColor = true;
            openItemHyperLink.Properties.Appearance.Options.UseFont = true;
            openItemHyperLink.Properties.Appearance.Options.UseTextOptions = true;
            openItemHyperLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            openItemHyperLink.Properties.AutoHeight = (bool)resources.GetObject("openItemHyperLink.Properties.AutoHeight");
            openItemHyperLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            openItemHyperLink.Properties.Caption = resources.GetString("openItemHyperLink.Properties.Caption");
            openItemHyperLink.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("openItemHyperLink.Properties.Mask.AutoComplete");
            openItemHyperLink.Properties.Mask.BeepOnError = (bool)resources.GetObject("openItemHyperLink.Properties.Mask.BeepOnError");
            openItemHyperLink.Properties.Mask.EditMask = resources.GetString("openItemHyperLink.Properties.Mask.EditMask");
            openItemHyperLink.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("openItemHyperLink.Properties.Mask.IgnoreMaskBlank");
            openItemHyperLink.Properties.Mask.MaskType = (MaskType)resources.GetObject("openItemHyperLink.Properties.Mask.MaskType");
            openItemHyperLink.Properties.Mask.PlaceHolder = (char)resources.GetObject("openItemHyperLink.Properties.Mask.PlaceHolder");
            openItemHyperLink.Properties.Mask.SaveLiteral = (bool)resources.GetObject("openItemHyperLink.Properties.Mask.SaveLiteral");
            openItemHyperLink.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("openItemHyperLink.Properties.Mask.ShowPlaceHolders");
            openItemHyperLink.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("openItemHyperLink.Properties.Mask.UseMaskAsDisplayFormat");
            openItemHyperLink.Properties.NullValuePrompt = resources.GetString("openItemHyperLink.Properties.NullValuePrompt");
            openItemHyperLink.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("openItemHyperLink.Properties.NullValuePromptShowForEmptyValue");
            openItemHyperLink.Properties.ReadOnly = true;
            openItemHyperLink.OpenLink += new OpenLinkEventHandler(openItemHyperLink_OpenLink);
            // 
            // CmdOpen
            // 
            resources.ApplyResources(CmdOpen, "CmdOpen");
            CmdOpen.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdOpen.Appearance.Font");
            CmdOpen.Appearance.FontSizeDelta = (int)resources.GetObject("CmdOpen.Appearance.FontSizeDelta");
            CmdOpen.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("CmdOpen.Appearance.FontStyleDelta");
            CmdOpen.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdOpen.Appearance.GradientMode");
            CmdOpen.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdOpen.Appearance.Image");
            CmdOpen.Appearance.Options.UseFont = true;
            CmdOpen.Name = "CmdOpen";
            CmdOpen.WantDrawFocusRectangle = true;
            CmdOpen.Click += new EventHandler(CmdOpen_Click);
            // 
            // restoreBackgroundWorker
            // 
            restoreBackgroundWorker.WorkerReportsProgress = true;
            restoreBackgroundWorker.WorkerSupportsCancellation = true;
            restoreBackgroundWorker.DoWork += new DoWorkEventHandler(restoreBackgroundWorker_DoWork);
            restoreBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(restoreBackgroundWorker_ProgressChanged);
            restoreBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(restoreBackgroundWorker_RunWorkerCompleted);
            // 
            // fillFilesListBackgroundWorker
            // 
            fillFilesListBackgroundWorker.WorkerReportsProgress = true;
            fillFilesListBackgroundWorker.WorkerSupportsCancellation = true;
            fillFilesListBackgroundWorker.DoWork += new DoWorkEventHandler(fillFilesListBackgroundWorker_DoWork);
            fillFilesListBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(fillFilesListBackgroundWorker_ProgressChanged);
            fillFilesListBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(fillFilesListBackgroundWorker_RunWorkerCompleted);
            // 
            // barDockControl13
            // 
            resources.ApplyResources(barDockControl13, "barDockControl13");
            barDockControl13.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl13.Appearance.FontSizeDelta");
            barDockControl13.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl13.Appearance.FontStyleDelta");
            barDockControl13.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl13.Appearance.GradientMode");
            barDockControl13.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl13.Appearance.Image");
            barDockControl13.CausesValidation = false;
            // 
            // barDockControl14
            // 
            resources.ApplyResources(barDockControl14, "barDockControl14");
            barDockControl14.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl14.Appearance.FontSizeDelta");
            barDockControl14.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl14.Appearance.FontStyleDelta");
            barDockControl14.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl14.Appearance.GradientMode");
            barDockControl14.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl14.Appearance.Image");
            barDockControl14.CausesValidation = false;
            // 
            // barDockControl15
            // 
            resources.ApplyResources(barDockControl15, "barDockControl15");
            barDockControl15.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl15.Appearance.FontSizeDelta");
            barDockControl15.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl15.Appearance.FontStyleDelta");
            barDockControl15.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl15.Appearance.GradientMode");
            barDockControl15.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl15.Appearance.Image");
            barDockControl15.CausesValidation = false;
            // 
            // barDockControl16
            // 
            resources.ApplyResources(barDockControl16, "barDockControl16");
            barDockControl16.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl16.Appearance.FontSizeDelta");
            barDockControl16.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl16.Appearance.FontStyleDelta");
            barDockControl16.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl16.Appearance.GradientMode");
            barDockControl16.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl16.Appearance.Image");
            barDockControl16.CausesValidation = false;
            // 
            // barDockControl17
            // 
            resources.ApplyResources(barDockControl17, "barDockControl17");
            barDockControl17.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl17.Appearance.FontSizeDelta");
            barDockControl17.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl17.Appearance.FontStyleDelta");
            barDockControl17.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl17.Appearance.GradientMode");
            barDockControl17.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl17.Appearance.Image");
            barDockControl17.CausesValidation = false;
            // 
            // barDockControl18
            // 
            resources.ApplyResources(barDockControl18, "barDockControl18");
            barDockControl18.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControl18.Appearance.FontSizeDelta");
            barDockControl18.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControl18.Appearance.FontStyleDelta");
            barDockControl18.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControl18.Appearance.GradientMode");
            barDockControl18.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControl18.Appearance.Image");
            barDockControl18.CausesValidation = false;
            // 
            // RestoreBackupSkinnedWizardForm
            // 
            resources.ApplyResources(this, "$this");
            toolTipController1.SetAllowHtmlText(this, (DevExpress.Utils.DefaultBoolean)resources.GetObject("$this.AllowHtmlText"));
            Appearance.FontSizeDelta = (int)resources.GetObject("RestoreBackupSkinnedWizardForm.Appearance.FontSizeDelta");
            Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("RestoreBackupSkinnedWizardForm.Appearance.FontStyleDelta");
            Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("RestoreBackupSkinnedWizardForm.Appearance.GradientMode");
            Appearance.Image = (System.Drawing.Image)resources.GetObject("RestoreBackupSkinnedWizardForm.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RestoreBackupSkinnedWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            toolTipController1.SetToolTipIconType(this, (DevExpress.Utils.ToolTipIconType)resources.GetObject("$this.ToolTipIconType"));
            FormClosing += new FormClosingEventHandler(RestoreBackupWizardForm_FormClosing);
            Load += new EventHandler(RestoreBackupWizardForm_Load);
            Shown += new EventHandler(RestoreBackupWizardForm_Shown);
            ((ISupportInitialize)(panel1)).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(wizardControl)).EndInit();
            wizardControl.ResumeLayout(false);
            listLoadingWizardPage.ResumeLayout(false);
            ((ISupportInitialize)(marqueeProgressBarControl1.Properties)).EndInit();
            successWizardPage.ResumeLayout(false);
            successWizardPage.PerformLayout();
            ((ISupportInitialize)(warningsPictureBox)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            processingWizardPage.ResumeLayout(false);
            ((ISupportInitialize)(progressBarMarquee.Properties)).EndInit();
            errorOccurredWizardPage.ResumeLayout(false);
            errorOccurredWizardPage.PerformLayout();
            ((ISupportInitialize)(optionsPopupMenu)).EndInit();
            ((ISupportInitialize)(barManager)).EndInit();
            ((ISupportInitialize)(errorTextMemoEdit.Properties)).EndInit();
            selectDestinationWizardPage.ResumeLayout(false);
            selectDestinationWizardPage.PerformLayout();
            ((ISupportInitialize)(NewFolderNameTextBox.Properties)).EndInit();
            welcomeWizardPage.ResumeLayout(false);
            ((ISupportInitialize)(filesGridControl)).EndInit();
            ((ISupportInitialize)(filesGridView)).EndInit();
            ((ISupportInitialize)(openItemHyperLink.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
