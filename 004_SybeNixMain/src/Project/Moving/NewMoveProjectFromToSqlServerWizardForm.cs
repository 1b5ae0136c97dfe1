/*
 * Runs a five-page wizard that moves data from a source move configuration to a destination one,
 * either for a project file the user picks or for connections configured directly. On the first
 * page the user picks a mode and one of four direction radio buttons. checkOpenProject loads the
 * picked project through a progress worker and rejects it if its database needs an upgrade;
 * enableSVRadioButtons then shows only the pair of direction buttons that fits the project's
 * database kind. Entering the second page makes checkCreateConfigurationControls put one
 * IMoveConfigurationControl into each group box, and UpdateUI allows Start only when both are
 * valid and differ. Start hands both configurations to moveBackgroundWorker, whose ProjectMover
 * streams messages back until completion switches to the success or error page, while the loaded
 * project in _project is shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Specialized.MessageBox;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Upgrading;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Project.Moving
{
    /// <summary>
    /// _project is read and replaced inside the Worker delegate given to
    /// BackgroundWorkerLongProgressGui and is also read by moveBackgroundWorker_DoWork; the other
    /// fields are used only from the form's event handlers.
    /// </summary>
    public class NewMoveProjectFromToSqlServerWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Location of radioButtonMoveDirectionVS as laid out by InitializeComponent;
        /// enableSVRadioButtons moves whichever of SV or VS is shown to this spot.
        /// </summary>
        private readonly Point _loc1;
        /// <summary>
        /// Location of radioButtonMoveDirectionVV from the designer; enableSVRadioButtons moves
        /// whichever of SS or VV is shown here, so the visible pair always sits in the same two
        /// slots.
        /// </summary>
        private readonly Point _loc2;
        /// <summary>
        /// Last error from the move worker, kept so detailedErrorsButton_ItemClick can build a full
        /// trace message from it after the page only shows Message.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Trimmed path of the last project that loaded and passed the upgrade check;
        /// checkOpenProject skips reloading while the box still holds it, and it is blanked to
        /// force a reload.
        /// </summary>
        private string _lastProjectFolderPath;
        /// <summary>
        /// Loaded source project, or null; null makes UpdateUI refuse Next in project mode and
        /// makes enableSVRadioButtons hide the direction group.
        /// </summary>
        private SybeNix.Runtime.Code.BusinessLogic.Projects.Project _project;
        /// <summary>
        /// Path restored into the box at Load; if this path later fails the upgrade check the box
        /// is cleared quietly instead of showing a message.
        /// </summary>
        private string _startWithFilePath;

        /// <summary>
        /// Owns the designer components such as the popup menus and bar manager; released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        /// <summary>
        /// Page order and navigation are driven by code in the handlers below rather than by the
        /// wizard's own default flow for the Start, Back-from-error and Close cases.
        /// </summary>
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage directionWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit projectFolderPathMoveTextBox;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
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
        private DevExpress.XtraWizard.WizardPage sourceDestinationConfigurationWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveProject;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveNative;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl myGroupControl1;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveDirectionVS;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveDirectionSV;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveDirectionSS;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonMoveDirectionVV;
        private System.Windows.Forms.SplitContainer moveProjectSourceDestinationSplitContainer;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl sourceGroupBox;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl destinationGroupBox;
        /// <summary>
        /// Runs ProjectMover off the UI thread; it supports progress reports and cancellation, both
        /// used by DoWork and checkStopBackgroundWorker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker moveBackgroundWorker;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonSelect;
        private DevExpress.XtraBars.PopupMenu selectPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;

        public NewMoveProjectFromToSqlServerWizardForm()
            : base()
        {
            // Designer controls must exist before their locations are read below.
            InitializeComponent();

            // Layout changes are skipped in the designer so the designed sizes are not altered
            // there.
            if (!DesignMode)
            {
                // Both slots are read before enableSVRadioButtons can move any button, so they
                // keep the designer positions.
                _loc1 = radioButtonMoveDirectionVS.Location;
                _loc2 = radioButtonMoveDirectionVV.Location;

                var tmp = radioButtonMoveDirectionSS.Location;
                // Vertical gap between SS and VV, for example VV at Y 40 and SS at Y 64 gives 24;
                // the group is shortened by it because only two of the four buttons are ever
                // shown, placed at _loc1 and _loc2.
                var diff2 = tmp.Y - _loc2.Y;

                myGroupControl1.Height -= diff2;
            }
        }

        /// <summary>
        /// Closes and forgets the loaded project; does nothing when none is loaded, so callers may
        /// use it unconditionally before loading or on an invalid path.
        /// </summary>
        private void checkCloseSourceProject()
        {
            if (_project != null)
            {
                _project.Close(null, true);
                _project = null;
            }
        }

        /// <summary>
        /// Always reports success, so the CheckOpen step that Load runs does not block opening the
        /// source project.
        /// </summary>
        private static void sourceProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        /// <summary>
        /// Loads the project in the path box only in project mode, only when the trimmed path is
        /// non-empty, differs from _lastProjectFolderPath and names an existing file that
        /// ProjectHelper.IsValidFilePath accepts; any other input leaves _project as it was.
        /// </summary>
        private void checkOpenProject()
        {
            var projectFolderPath = projectFolderPathMoveTextBox.Text.Trim();
            if (!string.IsNullOrEmpty(projectFolderPath))
            {
                if (radioButtonMoveProject.Checked)
                {
                    // The comparison ignores case, so a path that differs from the last loaded one
                    // only by letter case does not trigger a reload.
                    if (string.IsNullOrEmpty(_lastProjectFolderPath) || string.Compare(projectFolderPath, _lastProjectFolderPath, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        if (ZlpSafeFileOperations.SafeFileExists(projectFolderPath) && ProjectHelper.IsValidFilePath(projectFolderPath))
                        {
                            var showLoading = true;
                            // The worker is not cancelable and its progress UI appears only if
                            // loading takes longer than DefaultShowDelay.
                            var parameters = new BackgroundWorkerLongProgressGuiParameters();
                            parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                            parameters.Worker = (s, a) => {
                                                             	// Any previously loaded project is closed first so
                                                             	// only one source project is open at a time.
                                                             	checkCloseSourceProject();

                                                             	_project = MainHost.Current.ManufactureNewProject();
                                                             	_project.Initialize();
                                                             	// The handler must be registered before Load so the
                                                             	// open check inside Load succeeds.
                                                             	_project.CheckOpen.Add(sourceProject_CheckOpen);
                                                             	// Load receives the directory obtained from the path
                                                             	// by GetDriveOrShareAndDirectory, not the file path
                                                             	// itself.
                                                             	_project.Load(new ZlpDirectoryInfo(ZlpPathHelper.GetDriveOrShareAndDirectory(projectFolderPath)));
                                                             	// A project whose database needs an upgrade is
                                                             	// closed again and showLoading set to false, which
                                                             	// sends the code below into the message branch.
                                                             	if (!checkNotifySourceOK(_project))
                                                             	{
                                                             		checkCloseSourceProject();
                                                             		showLoading = false;
                                                             		return;
                                                             	}

                                                             	showLoading = true;
                            };
                            parameters.CancellationMode = ProgressCancellationMode.NotCancelable;

                            // The code after this empty block reads showLoading and _project as
                            // the worker left them, so it relies on the worker having finished
                            // when the block ends.
                            using (new BackgroundWorkerLongProgressGui(parameters))
                            {
                            }

                            // On success the direction buttons are re-laid out and the group box
                            // controls rebuilt before a direction is preselected.
                            if (showLoading)
                            {
                                enableSVRadioButtons();
                                checkCreateConfigurationControls();

                                // A VistaDB project preselects VS and a SqlServer project
                                // preselects SV; a project that is neither keeps the current
                                // direction.
                                if (_project.Settings.IsVistaDBDatabase)
                                {
                                    radioButtonMoveDirectionVS.Checked = true;
                                }
                                else if (_project.Settings.IsSqlServerDatabase)
                                {
                                    radioButtonMoveDirectionSV.Checked = true;
                                }

                                _lastProjectFolderPath = projectFolderPath;
                            }
                            else
                            {
                                // The rejection path runs through SyncInvoke so the message box
                                // and text changes happen on the form's thread.
                                this.SyncInvoke(new Action(() => {
                                                   	// When the rejected path is the one restored at
                                                   	// Load, the box is simply cleared and no message is
                                                   	// shown.
                                                   	if (_startWithFilePath.Equals(projectFolderPathMoveTextBox.Text.Trim()))
                                                   	{
                                                   		this.projectFolderPathMoveTextBox.Text = string.Empty;
                                                   		return;
                                                   	}

                                                   	MyMessageBox.Show(new MyMessageBoxInformation {Owner = this, Text = Resources.SR_MoveProjectFromToSqlServerWizardForm_checkThrowSourceOK_BeforeCopying, Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major), Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Exclamation});

                                                   	// Puts back the persisted path, blanks the
                                                   	// last-loaded marker so the next checkOpenProject
                                                   	// call does not skip it, and retries loading that
                                                   	// path.
                                                   	projectFolderPathMoveTextBox.RestoreState();
                                                   	_lastProjectFolderPath = string.Empty;
                                                   	checkOpenProject();
                                                   	UpdateUI();
                                }));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Native mode enables all four direction buttons and leaves their visibility and the
        /// group's visibility as they are.
        /// </summary>
        private void enableSVRadioButtons()
        {
            if (radioButtonMoveNative.Checked)
            {
                radioButtonMoveDirectionSV.Enabled = true;
                radioButtonMoveDirectionSS.Enabled = true;
                radioButtonMoveDirectionVS.Enabled = true;
                radioButtonMoveDirectionVV.Enabled = true;
                return;
            }

            // Disable all, not much we can do...
            if (_project == null)
            {
                // With no loaded project and native mode off, the direction group is hidden and
                // all four buttons are disabled; both branches below set the same values.
                myGroupControl1.Visible = false;

                if (radioButtonMoveProject.Checked)
                {
                    radioButtonMoveDirectionSV.Enabled = false;
                    radioButtonMoveDirectionSS.Enabled = false;
                    radioButtonMoveDirectionVS.Enabled = false;
                    radioButtonMoveDirectionVV.Enabled = false;
                }
                else
                {
                    radioButtonMoveDirectionSV.Enabled = false;
                    radioButtonMoveDirectionSS.Enabled = false;
                    radioButtonMoveDirectionVS.Enabled = false;
                    radioButtonMoveDirectionVV.Enabled = false;
                }

                return;
            }

            // For a SqlServer project only SV and SS are shown and enabled, moved to the top two
            // slots; Enabled and Visible are assigned together by chained assignment.
            if (_project.Settings.IsSqlServerDatabase)
            {
                myGroupControl1.Visible = true;

                radioButtonMoveDirectionSV.Enabled = radioButtonMoveDirectionSV.Visible = true;
                radioButtonMoveDirectionSS.Enabled = radioButtonMoveDirectionSS.Visible = true;
                radioButtonMoveDirectionVS.Enabled = radioButtonMoveDirectionVS.Visible = false;
                radioButtonMoveDirectionVV.Enabled = radioButtonMoveDirectionVV.Visible = false;

                radioButtonMoveDirectionSV.Location = _loc1;
                radioButtonMoveDirectionSS.Location = _loc2;
            }
            else if (_project.Settings.IsVistaDBDatabase)
            {
                myGroupControl1.Visible = true;

                radioButtonMoveDirectionSV.Enabled = radioButtonMoveDirectionSV.Visible = false;
                radioButtonMoveDirectionSS.Enabled = radioButtonMoveDirectionSS.Visible = false;
                radioButtonMoveDirectionVS.Enabled = radioButtonMoveDirectionVS.Visible = true;
                radioButtonMoveDirectionVV.Enabled = radioButtonMoveDirectionVV.Visible = true;

                radioButtonMoveDirectionVS.Location = _loc1;
                radioButtonMoveDirectionVV.Location = _loc2;
            }
            else
            {
                // A project that is neither kind hides the group and leaves the buttons' states
                // untouched.
                myGroupControl1.Visible = false;
            }
        }

        /// <summary>
        /// Returns false when ProjectUpgradeConverter reports NeedUpgradeDatabase for the project,
        /// true otherwise; the converter is disposed in both cases.
        /// </summary>
        private bool checkNotifySourceOK(SybeNix.Runtime.Code.BusinessLogic.Projects.Project sourceProject)
        {
            using (var converter = new ProjectUpgradeConverter(sourceProject, MainHost.Current.BugTrackerModule, false))
            {
                if (converter.NeedUpgradeDatabase)
                {
                    return false;
                }

                return true;
            }
        }

        #region Handle UI

        /// <summary>
        /// Computes Next and Back for the current page and finishes with enableSVRadioButtons; a
        /// page outside the five known ones throws a plain Exception.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            bool? allowNext;
            bool? allowPrev;

            if (wizardControl.SelectedPage == directionWizardPage)
            {
                // Next needs a usable mode (native, or project mode with a loaded project and
                // valid path) and a direction button that is both checked and enabled; for example
                // a checked VS that was disabled because the project is SqlServer blocks Next.
                allowNext =
                    (radioButtonMoveNative.Checked || (radioButtonMoveProject.Checked && _project != null && ProjectHelper.IsValidFilePath(projectFolderPathMoveTextBox.Text.Trim())))
                    && (radioButtonMoveDirectionVS.Checked && radioButtonMoveDirectionVS.Enabled
                        || radioButtonMoveDirectionSV.Checked && radioButtonMoveDirectionSV.Enabled
                        || radioButtonMoveDirectionSS.Checked && radioButtonMoveDirectionSS.Enabled
                        || radioButtonMoveDirectionVV.Checked && radioButtonMoveDirectionVV.Enabled);
                allowPrev = false;

                // Browsing for a project file is only meaningful in project mode.
                buttonBrowseForFile.Enabled = radioButtonMoveProject.Checked;
            }
            else if (wizardControl.SelectedPage == sourceDestinationConfigurationWizardPage)
            {
                // The source is satisfied either by a loaded project in project mode or by a valid
                // source control; the destination always needs a valid IMoveConfigurationControl.
                allowNext = ((radioButtonMoveProject.Checked && _project != null && ProjectHelper.IsValidFilePath(projectFolderPathMoveTextBox.Text.Trim()))
                             || (sourceGroupBox.Controls.Count > 0 && sourceGroupBox.Controls[0] is IMoveConfigurationControl && ((IMoveConfigurationControl)sourceGroupBox.Controls[0]).IsValid(false)))
                            && ((destinationGroupBox.Controls.Count > 0 && destinationGroupBox.Controls[0] is IMoveConfigurationControl) // At least the destination must have a configuration control defined.
                            && ((IMoveConfigurationControl)destinationGroupBox.Controls[0]).IsValid(false));

                // When both controls are valid, Next is further refused while the source reports
                // IsSameAs for the destination.
                if (allowNext.Value)
                {
                    if (sourceGroupBox.Controls.Count > 0 && sourceGroupBox.Controls[0] is IMoveConfigurationControl && ((IMoveConfigurationControl)sourceGroupBox.Controls[0]).IsValid(false))
                    {
                        if (destinationGroupBox.Controls.Count > 0 && ((IMoveConfigurationControl)destinationGroupBox.Controls[0]).IsValid(false))
                        {
                            allowNext = !((IMoveConfigurationControl)sourceGroupBox.Controls[0]).IsSameAs((IMoveConfigurationControl)destinationGroupBox.Controls[0]);
                        }
                    }
                }

                allowPrev = true;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                // No navigation is possible while the move runs; the only way out is Cancel.
                allowNext = false;
                allowPrev = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                allowNext = false;
                // Back from the error page is redirected by wizardControl_PrevClick to the
                // configuration page.
                allowPrev = true;
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                allowNext = false;
                allowPrev = false;
            }
            else
            {
                throw new Exception();
            }

            // Every known page branch assigns both values, so reading Value here does not throw.
            wizardControl.SelectedPage.AllowNext = allowNext.Value;
            wizardControl.SelectedPage.AllowBack = allowPrev.Value;

            // Runs on every refresh so the direction buttons always match the current mode and
            // _project.
            enableSVRadioButtons();
        }

        /// <summary>
        /// Finish is hidden on every page; the configuration page's Next reads as Start, and the
        /// success page keeps only a Cancel button relabelled as Close.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;

            if (wizardControl.SelectedPage == directionWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == sourceDestinationConfigurationWizardPage)
            {
                e.NextButton.Text = Resources.SR_Start;
            }
            else if (wizardControl.SelectedPage == processingWizardPage)
            {
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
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

        /// <summary>
        /// Order matters: the path is restored and loaded before the direction buttons, so the
        /// saved direction states override the direction preselected by checkOpenProject.
        /// </summary>
        private void moveProjectFromToSqlServerWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.RestoreState();
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();

                radioButtonMoveNative.RestoreState();
                radioButtonMoveProject.RestoreState();
                projectFolderPathMoveTextBox.RestoreState();
                // Captured before checkSetFilePath so checkOpenProject can recognise a rejection
                // of this exact restored path.
                _startWithFilePath = projectFolderPathMoveTextBox.Text.Trim();
                checkSetFilePath(projectFolderPathMoveTextBox.Text.Trim());

                radioButtonMoveDirectionSV.RestoreState();
                radioButtonMoveDirectionSS.RestoreState();
                radioButtonMoveDirectionVS.RestoreState();
                radioButtonMoveDirectionVV.RestoreState();
                moveProjectSourceDestinationSplitContainer.RestoreState();

                // Adds recent project files to the select menu after the path is restored, then
                // UpdateUI sets the initial button states.
                checkFillHandleMru();

                UpdateUI();
            }
        }

        /// <summary>
        /// Keeps only recent entries that resolve to an existing file; with none, the dropdown is
        /// hidden and the plain browse button stays.
        /// </summary>
        private void checkFillHandleMru()
        {
            var existingFiles = from f in MainHost.Current.MruController.coreLoadMruProjectFiles() where ZlpIOHelper.FileExists(TranslateFolderPathToFilePath(f)) select f;
            var files = existingFiles.ToArray();
            if (files.Length == 0)
            {
                buttonSelect.Visible = false;
                return;
            }

            buttonBrowseForFile.Visible = false;
            // The dropdown takes the browse button's place right-aligned; for example browse Right
            // 500 and dropdown Width 120 gives Left 380.
            buttonSelect.Left = buttonBrowseForFile.Right - buttonSelect.Width;

            var i = 0;
            foreach (var f in files)
            {
                // Tag keeps the raw recent entry, which may be a folder; bbi_ItemClick2 translates
                // it again when clicked.
                var barItem = new BarButtonItem {Caption = ZlpPathHelper.GetFileNameFromFilePath(f.TrimEnd()), SuperTip = createToolTip(f), Tag = f, Enabled = true, Visibility = BarItemVisibility.Always};
                barItem.ItemClick += bbi_ItemClick2;

                var linkPerstInfo = selectPopupMenu.ItemLinks.Add(barItem);
                // The first added item starts a new group, separating the recent files from the
                // designer's barButtonItem1 entry.
                if (i == 0)
                {
                    linkPerstInfo.BeginGroup = true;
                }

                i++;
            }
        }

        /// <summary>
        /// Returns the input unchanged when it is null or empty, an existing file, or not an
        /// existing directory; for a directory it returns the first *.ztproj file found there, or
        /// the directory itself if there is none.
        /// </summary>
        private static string TranslateFolderPathToFilePath(string path)
        {
            if (string.IsNullOrEmpty(path) || ZlpIOHelper.FileExists(path) || !ZlpIOHelper.DirectoryExists(path))
            {
                return path;
            }

            var files = ZlpIOHelper.GetFiles(path, "*.ztproj");
            if (files.Any())
            {
                return files[0].FullName;
            }

            return path;
        }

        /// <summary>
        /// A recent entry that is no longer a file is translated from folder to project file, and
        /// checkSetFilePath decides whether the result is usable.
        /// </summary>
        private void bbi_ItemClick2(object sender, ItemClickEventArgs e)
        {
            var path = (string)e.Item.Tag;
            if (!ZlpIOHelper.FileExists(path))
            {
                path = TranslateFolderPathToFilePath(path);
            }

            checkSetFilePath(path);
        }

        /// <summary>
        /// Title shows the file name of the trimmed path and the body shows the full entry, wrapped
        /// at 400 pixels.
        /// </summary>
        private static SuperToolTip createToolTip(string file)
        {
            var superTip = new SuperToolTip {MaxWidth = 400};
            var superTipItem = new ToolTipTitleItem {Text = ZlpPathHelper.GetFileNameFromFilePath(file.TrimEnd())};
            superTip.Items.Add(superTipItem);
            superTip.Items.Add(new ToolTipItem(){Text = file});

            return superTip;
        }


        #endregion

        #region Work

        /// <summary>
        /// A user close while the move runs is refused; otherwise the worker is stopped and waited
        /// for before all states are persisted for the next Load.
        /// </summary>
        private void moveProjectFromToSqlServerWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (moveBackgroundWorker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
            }

            checkStopBackgroundWorker();
            this.SaveState();

            radioButtonMoveNative.SaveState();
            radioButtonMoveProject.SaveState();
            projectFolderPathMoveTextBox.SaveState();
            radioButtonMoveDirectionSV.SaveState();
            radioButtonMoveDirectionSS.SaveState();
            radioButtonMoveDirectionVS.SaveState();
            radioButtonMoveDirectionVV.SaveState();
            moveProjectSourceDestinationSplitContainer.SaveState();

            // Each group box holds at most the one configuration control added by
            // checkAdd*Control, which saves its own connection settings.
            if (sourceGroupBox.Controls.Count > 0)
            {
                var sourceControl = sourceGroupBox.Controls[0] as IMoveConfigurationControl;
                if (sourceControl != null)
                {
                    sourceControl.SaveSettings();
                }
            }

            if (destinationGroupBox.Controls.Count > 0)
            {
                var destinationControl = destinationGroupBox.Controls[0] as IMoveConfigurationControl;
                if (destinationControl != null)
                {
                    destinationControl.SaveSettings();
                }
            }
        }

        /// <summary>
        /// Both configurations are read here on the form's thread and passed as the worker argument
        /// so DoWork does not touch controls; the destination control exists because UpdateUI only
        /// enables Start when it does.
        /// </summary>
        private void processCore()
        {
            var arg = new AsyncInformation
                      {
                          SourceConfiguration = generateSourceConfiguration(),
                          DestinationConfiguration = ((IMoveConfigurationControl)destinationGroupBox.Controls[0]).Configuration
                      };

            moveBackgroundWorker.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Uses the source control's configuration only when the group box and the control are
        /// enabled; in project mode the group box is disabled, so the configuration comes from
        /// _project via MoveConfigurationHelper.Create.
        /// </summary>
        private IMoveConfiguration generateSourceConfiguration()
        {
            if (sourceGroupBox.Enabled && sourceGroupBox.Controls.Count > 0 && sourceGroupBox.Controls[0].Enabled)
            {
                return ((IMoveConfigurationControl)sourceGroupBox.Controls[0]).Configuration;
            }

            return MoveConfigurationHelper.Create(_project);
        }
        
        /// <summary>
        /// Ensures the group boxes hold controls matching the checked direction: SS puts SqlServer
        /// controls on both sides, SV SqlServer then VistaDB, VS VistaDB then SqlServer, VV VistaDB
        /// on both; a checked but disabled direction, or none, clears both boxes.
        /// </summary>
        private void checkCreateConfigurationControls()
        {
            if (radioButtonMoveDirectionSS.Checked)
            {
                if (radioButtonMoveDirectionSS.Enabled)
                {
                    checkAddSqlServerControl(sourceGroupBox);
                    checkAddSqlServerControl(destinationGroupBox);
                }
                else
                {
                    sourceGroupBox.Controls.Clear();
                    destinationGroupBox.Controls.Clear();
                }
            }
            else if (radioButtonMoveDirectionSV.Checked)
            {
                if (radioButtonMoveDirectionSV.Enabled)
                {
                    checkAddSqlServerControl(sourceGroupBox);
                    checkAddVistaDBControl(destinationGroupBox);
                }
                else
                {
                    sourceGroupBox.Controls.Clear();
                    destinationGroupBox.Controls.Clear();
                }
            }
            else if (radioButtonMoveDirectionVS.Checked)
            {
                if (radioButtonMoveDirectionVS.Enabled)
                {
                    checkAddVistaDBControl(sourceGroupBox);
                    checkAddSqlServerControl(destinationGroupBox);
                }
                else
                {
                    sourceGroupBox.Controls.Clear();
                    destinationGroupBox.Controls.Clear();
                }
            }
            else if (radioButtonMoveDirectionVV.Checked)
            {
                if (radioButtonMoveDirectionVV.Enabled)
                {
                    checkAddVistaDBControl(sourceGroupBox);
                    checkAddVistaDBControl(destinationGroupBox);
                }
                else
                {
                    sourceGroupBox.Controls.Clear();
                    destinationGroupBox.Controls.Clear();
                }
            }
            else
            {
                sourceGroupBox.Controls.Clear();
                destinationGroupBox.Controls.Clear();
            }

            // With a loaded project in project mode the source side is disabled and its control is
            // filled from the project, so the user sees but cannot edit the source.
            if (_project != null && radioButtonMoveProject.Checked)
            {
                sourceGroupBox.Enabled = false;

                if (sourceGroupBox.Controls.Count > 0)
                {
                    ((IMoveConfigurationControl)sourceGroupBox.Controls[0]).Configuration = generateSourceConfiguration();
                }
            }
            else
            {
                sourceGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// An existing SqlServer control is kept so entered values survive page changes; otherwise
        /// the box is cleared and a new control is added, restored from saved settings and docked.
        /// </summary>
        private void checkAddSqlServerControl(Control groupBox)
        {
            if (groupBox.Controls.Count <= 0 || !(groupBox.Controls[0] is NewConfigureSqlServerConnectionUserControl))
            {
                groupBox.Controls.Clear();
                var configControlSource = new NewConfigureSqlServerConnectionUserControl();
                // Any change in the control re-runs UpdateUI, so Next follows its IsValid result
                // as the user types.
                configControlSource.NeedUpdateUI.Add((a, b) => UpdateUI());
                groupBox.Controls.Add(configControlSource);
                configControlSource.RestoreSettings();
                configControlSource.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Same as checkAddSqlServerControl for the VistaDB connection control.
        /// </summary>
        private void checkAddVistaDBControl(Control groupBox)
        {
            if (groupBox.Controls.Count <= 0 || !(groupBox.Controls[0] is NewConfigureVistaDBConnectionUserControl))
            {
                groupBox.Controls.Clear();
                var configControlSource = new NewConfigureVistaDBConnectionUserControl();
                configControlSource.NeedUpdateUI.Add((a, b) => UpdateUI());
                groupBox.Controls.Add(configControlSource);
                configControlSource.RestoreSettings();
                configControlSource.Dock = DockStyle.Fill;
            }
        }
        
        /// <summary>
        /// Runs the move on the worker thread; any exception other than cancellation reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void moveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = (AsyncInformation)e.Argument;

            try
            {
                using (var mover = new ProjectMover(arg.SourceConfiguration, arg.DestinationConfiguration, msg => {
                                                                                                              // Cancellation is only observed when ProjectMover
                                                                                                              // calls this callback, by throwing out of the mover.
                                                                                                              if (moveBackgroundWorker.CancellationPending)
                                                                                                              {
                                                                                                                  throw new OperationCanceledException();
                                                                                                              }

                                                                                                              // Empty messages are not reported; the percentage is
                                                                                                              // always 0 because the page uses a marquee bar.
                                                                                                              if (!string.IsNullOrEmpty(msg))
                                                                                                              {
                                                                                                                  moveBackgroundWorker.ReportProgress(0, msg);
                                                                                                              }
                }))
                {
                    // When a project is open, its folder is corrected before the move.
                    // AdjustProjectConfiguration runs only if Move returns without throwing, while
                    // the mover is still alive.
                    if (_project != null)
                    {
                        ProjectMover.CorrectPossibleErrors(MainHost.Current, _project.BaseFolderPath);
                    }

                    mover.Move();

                    if (_project != null)
                    {
                        mover.AdjustProjectConfiguration(_project);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Mapping cancellation to e.Cancel makes RunWorkerCompleted see Cancelled rather
                // than an error.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An empty or non-string state hides the status label instead of showing blank text.
        /// </summary>
        private void moveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var progressMessage = e.UserState as string;
            if (string.IsNullOrEmpty(progressMessage))
            {
                statusLabel.Visible = false;
                statusLabel.Text = string.Empty;
                return;
            }

            statusLabel.Visible = true;
            statusLabel.Text = progressMessage;
        }

        /// <summary>
        /// Cancellation closes the dialog with Cancel; an error shows its message on the error
        /// page; otherwise the success page is shown.
        /// </summary>
        private void moveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error is OperationCanceledException)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            if (e.Error != null)
            {
                this._exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
            }
            else
            {
                wizardControl.SelectedPage = successWizardPage;
                UpdateUI();
            }
        }

        #endregion

        #region Handle events

        /// <summary>
        /// Direction changes only refresh the buttons; the group box controls are rebuilt when the
        /// configuration page is entered.
        /// </summary>
        private void radioButtonMoveDirectionVS_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonMoveDirectionSS_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonMoveDirectionSV_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonMoveDirectionVV_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonMoveNative_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Switching to project mode also tries to load whatever path the box already holds.
        /// </summary>
        private void radioButtonMoveProject_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();

            checkOpenProject();
        }

        /// <summary>
        /// Bound to EditValueChanged of the read-only path box, so code that sets Text also
        /// refreshes navigation.
        /// </summary>
        private void projectFolderPathTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonBrowseForFile_Click(object sender, EventArgs e)
        {
            // The dialog starts in the persisted LastProjectFolderPath, falling back to the
            // projects folder.
            var lastPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", MainHost.Current.ProjectsFolder.FullName) as string;

            var form = new SelectProjectHelper(FindForm(), lastPath);
            if (form.ShowDialog() == DialogResult.OK)
            {
                checkSetFilePath(form.FilePath.FullName);
            }
        }

        /// <summary>
        /// A valid path is put into the box and loaded; anything else clears the box and closes the
        /// loaded project, so _project never outlives its path.
        /// </summary>
        private void checkSetFilePath(string filePath)
        {
            if (ProjectHelper.IsValidFilePath(filePath))
            {
                projectFolderPathMoveTextBox.Text = filePath;
                checkOpenProject();
            }
            else
            {
                projectFolderPathMoveTextBox.Text = string.Empty;
                checkCloseSourceProject();
            }

            UpdateUI();
        }

        #endregion

        /// <summary>
        /// Carries the two configurations from processCore to DoWork as the worker argument.
        /// </summary>
        private class AsyncInformation
        {
            public IMoveConfiguration SourceConfiguration { get; set; }
            public IMoveConfiguration DestinationConfiguration { get; set; }
        }

        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Controls are rebuilt when the wizard is moving to the configuration page, so they match
        /// the direction chosen on the first page.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            UpdateUI();
            if (e.Page == sourceDestinationConfigurationWizardPage)
            {
                checkCreateConfigurationControls();
            }
        }

        /// <summary>
        /// On the processing page, Yes stops the worker and waits, after which RunWorkerCompleted
        /// closes the dialog; No cancels the click and keeps the dialog open.
        /// </summary>
        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            if (wizardControl.SelectedPage == processingWizardPage)
            {
                if (MyMessageBox.Show(new MyMessageBoxInformation {Owner = this, Text = Resources.SR_ConfirmCancelCopying, Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major), Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2}) == DialogResult.Yes)
                {
                    checkStopBackgroundWorker();
                }
                else
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // On the success page the relabelled Close button ends the dialog with OK instead
                // of Cancel.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            UpdateUI();
        }

        /// <summary>
        /// Start on the configuration page is handled here: the wizard jumps to the processing page
        /// and the move begins; other pages use default navigation.
        /// </summary>
        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == sourceDestinationConfigurationWizardPage)
            {
                e.Handled = true;

                wizardControl.SelectedPage = processingWizardPage;
                processCore();
            }
        }

        /// <summary>
        /// Requests cancellation and then waits, pumping messages every 200 ms so ProgressChanged
        /// and RunWorkerCompleted can still run on the form's thread while it blocks.
        /// </summary>
        private void checkStopBackgroundWorker()
        {
            if (moveBackgroundWorker.IsBusy)
            {
                moveBackgroundWorker.CancelAsync();

                while (moveBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Back from the error page returns straight to the configuration page, skipping the
        /// processing page.
        /// </summary>
        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = sourceDestinationConfigurationWizardPage;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the full trace of the stored exception in a text window titled with the button's
        /// caption.
        /// </summary>
        private void detailedErrorsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            var msg = Logger.MakeTraceMessage(_exception);
            using (var form = new TextBoxForm())
            {
                form.Initialize(msg, detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The fixed entry in the select menu opens the same browse dialog as the browse button.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            buttonBrowseForFile_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the wizard, worker and form events to the handlers above; page order is direction,
        /// configuration, processing, error, success.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMoveProjectFromToSqlServerWizardForm));
            this.moveProjectSourceDestinationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.sourceGroupBox = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.destinationGroupBox = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            this.directionWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.buttonSelect = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.selectPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.myGroupControl1 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            this.radioButtonMoveDirectionSV = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonMoveDirectionSS = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonMoveDirectionVV = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonMoveDirectionVS = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonMoveProject = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonMoveNative = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.projectFolderPathMoveTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.sourceDestinationConfigurationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.moveProjectSourceDestinationSplitContainer)).BeginInit();
            this.moveProjectSourceDestinationSplitContainer.Panel1.SuspendLayout();
            this.moveProjectSourceDestinationSplitContainer.Panel2.SuspendLayout();
            this.moveProjectSourceDestinationSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.directionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionSV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionSS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionVV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveNative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPathMoveTextBox.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.processingWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
            this.sourceDestinationConfigurationWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveProjectSourceDestinationSplitContainer
            // 
            resources.ApplyResources(this.moveProjectSourceDestinationSplitContainer, "moveProjectSourceDestinationSplitContainer");
            this.moveProjectSourceDestinationSplitContainer.Name = "moveProjectSourceDestinationSplitContainer";
            // 
            // moveProjectSourceDestinationSplitContainer.Panel1
            // 
            resources.ApplyResources(this.moveProjectSourceDestinationSplitContainer.Panel1, "moveProjectSourceDestinationSplitContainer.Panel1");
            this.moveProjectSourceDestinationSplitContainer.Panel1.Controls.Add(this.sourceGroupBox);
            // 
            // moveProjectSourceDestinationSplitContainer.Panel2
            // 
            resources.ApplyResources(this.moveProjectSourceDestinationSplitContainer.Panel2, "moveProjectSourceDestinationSplitContainer.Panel2");
            this.moveProjectSourceDestinationSplitContainer.Panel2.Controls.Add(this.destinationGroupBox);
            // 
            // sourceGroupBox
            // 
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.HasPadding = true;
            this.sourceGroupBox.Name = "sourceGroupBox";
            // 
            // destinationGroupBox
            // 
            resources.ApplyResources(this.destinationGroupBox, "destinationGroupBox");
            this.destinationGroupBox.HasPadding = true;
            this.destinationGroupBox.Name = "destinationGroupBox";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl1.Appearance.FontSizeDelta")));
            this.panelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl1.Appearance.FontStyleDelta")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.wizardControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            this.wizardControl.AllowTransitionAnimation = false;
            this.wizardControl.Controls.Add(this.directionWizardPage);
            this.wizardControl.Controls.Add(this.successWizardPage);
            this.wizardControl.Controls.Add(this.processingWizardPage);
            this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
            this.wizardControl.Controls.Add(this.sourceDestinationConfigurationWizardPage);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.directionWizardPage,
            this.sourceDestinationConfigurationWizardPage,
            this.processingWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            // 
            // directionWizardPage
            // 
            resources.ApplyResources(this.directionWizardPage, "directionWizardPage");
            this.directionWizardPage.Controls.Add(this.buttonSelect);
            this.directionWizardPage.Controls.Add(this.myGroupControl1);
            this.directionWizardPage.Controls.Add(this.radioButtonMoveProject);
            this.directionWizardPage.Controls.Add(this.radioButtonMoveNative);
            this.directionWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.directionWizardPage.Controls.Add(this.projectFolderPathMoveTextBox);
            this.directionWizardPage.Name = "directionWizardPage";
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelect.Appearance.Font")));
            this.buttonSelect.Appearance.FontSizeDelta = ((int)(resources.GetObject("buttonSelect.Appearance.FontSizeDelta")));
            this.buttonSelect.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("buttonSelect.Appearance.FontStyleDelta")));
            this.buttonSelect.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelect.Appearance.GradientMode")));
            this.buttonSelect.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelect.Appearance.Image")));
            this.buttonSelect.Appearance.Options.UseFont = true;
            this.buttonSelect.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonSelect.DropDownControl = this.selectPopupMenu;
            this.buttonSelect.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelect.Image")));
            this.buttonSelect.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonSelect.MenuManager = this.barManager;
            this.buttonSelect.Name = "buttonSelect";
            // 
            // selectPopupMenu
            // 
            this.selectPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.selectPopupMenu.Manager = this.barManager;
            this.selectPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("selectPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.selectPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("selectPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.selectPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selectPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.selectPopupMenu.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("selectPopupMenu.MenuAppearance.HeaderItemAppearance.Image")));
            this.selectPopupMenu.Name = "selectPopupMenu";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl5);
            this.barManager.DockControls.Add(this.barDockControl6);
            this.barManager.DockControls.Add(this.barDockControl7);
            this.barManager.DockControls.Add(this.barDockControl8);
            this.barManager.Form = this.errorOccurredWizardPage;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton,
            this.barButtonItem1});
            this.barManager.MaxItemId = 6;
            // 
            // barDockControl5
            // 
            resources.ApplyResources(this.barDockControl5, "barDockControl5");
            this.barDockControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl5.Appearance.FontSizeDelta")));
            this.barDockControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl5.Appearance.FontStyleDelta")));
            this.barDockControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl5.Appearance.GradientMode")));
            this.barDockControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl5.Appearance.Image")));
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Manager = this.barManager;
            // 
            // barDockControl6
            // 
            resources.ApplyResources(this.barDockControl6, "barDockControl6");
            this.barDockControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl6.Appearance.FontSizeDelta")));
            this.barDockControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl6.Appearance.FontStyleDelta")));
            this.barDockControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl6.Appearance.GradientMode")));
            this.barDockControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl6.Appearance.Image")));
            this.barDockControl6.CausesValidation = false;
            this.barDockControl6.Manager = this.barManager;
            // 
            // barDockControl7
            // 
            resources.ApplyResources(this.barDockControl7, "barDockControl7");
            this.barDockControl7.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl7.Appearance.FontSizeDelta")));
            this.barDockControl7.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl7.Appearance.FontStyleDelta")));
            this.barDockControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl7.Appearance.GradientMode")));
            this.barDockControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl7.Appearance.Image")));
            this.barDockControl7.CausesValidation = false;
            this.barDockControl7.Manager = this.barManager;
            // 
            // barDockControl8
            // 
            resources.ApplyResources(this.barDockControl8, "barDockControl8");
            this.barDockControl8.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl8.Appearance.FontSizeDelta")));
            this.barDockControl8.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl8.Appearance.FontStyleDelta")));
            this.barDockControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl8.Appearance.GradientMode")));
            this.barDockControl8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl8.Appearance.Image")));
            this.barDockControl8.CausesValidation = false;
            this.barDockControl8.Manager = this.barManager;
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
            this.optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton)});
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
            this.detailedErrorsButton.ImageOptions.ImageIndex = 1;
            this.detailedErrorsButton.Name = "detailedErrorsButton";
            this.detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailedErrorsButton_ItemClick);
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
            this.barDockControlLeft.Manager = null;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = null;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = null;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = null;
            // 
            // barDockControl3
            // 
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl3.Appearance.FontSizeDelta")));
            this.barDockControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl3.Appearance.FontStyleDelta")));
            this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
            this.barDockControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl3.Appearance.Image")));
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Manager = null;
            // 
            // barDockControl4
            // 
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl4.Appearance.FontSizeDelta")));
            this.barDockControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl4.Appearance.FontStyleDelta")));
            this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
            this.barDockControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl4.Appearance.Image")));
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Manager = null;
            // 
            // barDockControl2
            // 
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl2.Appearance.FontSizeDelta")));
            this.barDockControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl2.Appearance.FontStyleDelta")));
            this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
            this.barDockControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl2.Appearance.Image")));
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Manager = null;
            // 
            // barDockControl1
            // 
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl1.Appearance.FontSizeDelta")));
            this.barDockControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl1.Appearance.FontStyleDelta")));
            this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
            this.barDockControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl1.Appearance.Image")));
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Manager = null;
            // 
            // myGroupControl1
            // 
            resources.ApplyResources(this.myGroupControl1, "myGroupControl1");
            this.myGroupControl1.Controls.Add(this.radioButtonMoveDirectionSV);
            this.myGroupControl1.Controls.Add(this.radioButtonMoveDirectionSS);
            this.myGroupControl1.Controls.Add(this.radioButtonMoveDirectionVV);
            this.myGroupControl1.Controls.Add(this.radioButtonMoveDirectionVS);
            this.myGroupControl1.HasPadding = true;
            this.myGroupControl1.Name = "myGroupControl1";
            // 
            // radioButtonMoveDirectionSV
            // 
            resources.ApplyResources(this.radioButtonMoveDirectionSV, "radioButtonMoveDirectionSV");
            this.radioButtonMoveDirectionSV.Name = "radioButtonMoveDirectionSV";
            this.radioButtonMoveDirectionSV.Properties.AccessibleDescription = resources.GetString("radioButtonMoveDirectionSV.Properties.AccessibleDescription");
            this.radioButtonMoveDirectionSV.Properties.AccessibleName = resources.GetString("radioButtonMoveDirectionSV.Properties.AccessibleName");
            this.radioButtonMoveDirectionSV.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveDirectionSV.Properties.Appearance.Font")));
            this.radioButtonMoveDirectionSV.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveDirectionSV.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveDirectionSV.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveDirectionSV.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveDirectionSV.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveDirectionSV.Properties.Appearance.GradientMode")));
            this.radioButtonMoveDirectionSV.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveDirectionSV.Properties.Appearance.Image")));
            this.radioButtonMoveDirectionSV.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveDirectionSV.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveDirectionSV.Properties.AutoHeight")));
            this.radioButtonMoveDirectionSV.Properties.AutoWidth = true;
            this.radioButtonMoveDirectionSV.Properties.Caption = resources.GetString("radioButtonMoveDirectionSV.Properties.Caption");
            this.radioButtonMoveDirectionSV.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveDirectionSV.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveDirectionSV.Properties.DisplayValueChecked");
            this.radioButtonMoveDirectionSV.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveDirectionSV.Properties.DisplayValueGrayed");
            this.radioButtonMoveDirectionSV.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveDirectionSV.Properties.DisplayValueUnchecked");
            this.radioButtonMoveDirectionSV.Properties.RadioGroupIndex = 2;
            this.radioButtonMoveDirectionSV.TabStop = false;
            this.radioButtonMoveDirectionSV.CheckedChanged += new System.EventHandler(this.radioButtonMoveDirectionSV_CheckedChanged);
            // 
            // radioButtonMoveDirectionSS
            // 
            resources.ApplyResources(this.radioButtonMoveDirectionSS, "radioButtonMoveDirectionSS");
            this.radioButtonMoveDirectionSS.Name = "radioButtonMoveDirectionSS";
            this.radioButtonMoveDirectionSS.Properties.AccessibleDescription = resources.GetString("radioButtonMoveDirectionSS.Properties.AccessibleDescription");
            this.radioButtonMoveDirectionSS.Properties.AccessibleName = resources.GetString("radioButtonMoveDirectionSS.Properties.AccessibleName");
            this.radioButtonMoveDirectionSS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveDirectionSS.Properties.Appearance.Font")));
            this.radioButtonMoveDirectionSS.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveDirectionSS.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveDirectionSS.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveDirectionSS.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveDirectionSS.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveDirectionSS.Properties.Appearance.GradientMode")));
            this.radioButtonMoveDirectionSS.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveDirectionSS.Properties.Appearance.Image")));
            this.radioButtonMoveDirectionSS.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveDirectionSS.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveDirectionSS.Properties.AutoHeight")));
            this.radioButtonMoveDirectionSS.Properties.AutoWidth = true;
            this.radioButtonMoveDirectionSS.Properties.Caption = resources.GetString("radioButtonMoveDirectionSS.Properties.Caption");
            this.radioButtonMoveDirectionSS.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveDirectionSS.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveDirectionSS.Properties.DisplayValueChecked");
            this.radioButtonMoveDirectionSS.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveDirectionSS.Properties.DisplayValueGrayed");
            this.radioButtonMoveDirectionSS.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveDirectionSS.Properties.DisplayValueUnchecked");
            this.radioButtonMoveDirectionSS.Properties.RadioGroupIndex = 2;
            this.radioButtonMoveDirectionSS.TabStop = false;
            this.radioButtonMoveDirectionSS.CheckedChanged += new System.EventHandler(this.radioButtonMoveDirectionSS_CheckedChanged);
            // 
            // radioButtonMoveDirectionVV
            // 
            resources.ApplyResources(this.radioButtonMoveDirectionVV, "radioButtonMoveDirectionVV");
            this.radioButtonMoveDirectionVV.Name = "radioButtonMoveDirectionVV";
            this.radioButtonMoveDirectionVV.Properties.AccessibleDescription = resources.GetString("radioButtonMoveDirectionVV.Properties.AccessibleDescription");
            this.radioButtonMoveDirectionVV.Properties.AccessibleName = resources.GetString("radioButtonMoveDirectionVV.Properties.AccessibleName");
            this.radioButtonMoveDirectionVV.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveDirectionVV.Properties.Appearance.Font")));
            this.radioButtonMoveDirectionVV.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveDirectionVV.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveDirectionVV.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveDirectionVV.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveDirectionVV.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveDirectionVV.Properties.Appearance.GradientMode")));
            this.radioButtonMoveDirectionVV.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveDirectionVV.Properties.Appearance.Image")));
            this.radioButtonMoveDirectionVV.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveDirectionVV.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveDirectionVV.Properties.AutoHeight")));
            this.radioButtonMoveDirectionVV.Properties.AutoWidth = true;
            this.radioButtonMoveDirectionVV.Properties.Caption = resources.GetString("radioButtonMoveDirectionVV.Properties.Caption");
            this.radioButtonMoveDirectionVV.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveDirectionVV.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveDirectionVV.Properties.DisplayValueChecked");
            this.radioButtonMoveDirectionVV.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveDirectionVV.Properties.DisplayValueGrayed");
            this.radioButtonMoveDirectionVV.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveDirectionVV.Properties.DisplayValueUnchecked");
            this.radioButtonMoveDirectionVV.Properties.RadioGroupIndex = 2;
            this.radioButtonMoveDirectionVV.TabStop = false;
            this.radioButtonMoveDirectionVV.CheckedChanged += new System.EventHandler(this.radioButtonMoveDirectionVV_CheckedChanged);
            // 
            // radioButtonMoveDirectionVS
            // 
            resources.ApplyResources(this.radioButtonMoveDirectionVS, "radioButtonMoveDirectionVS");
            this.radioButtonMoveDirectionVS.Name = "radioButtonMoveDirectionVS";
            this.radioButtonMoveDirectionVS.Properties.AccessibleDescription = resources.GetString("radioButtonMoveDirectionVS.Properties.AccessibleDescription");
            this.radioButtonMoveDirectionVS.Properties.AccessibleName = resources.GetString("radioButtonMoveDirectionVS.Properties.AccessibleName");
            this.radioButtonMoveDirectionVS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveDirectionVS.Properties.Appearance.Font")));
            this.radioButtonMoveDirectionVS.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveDirectionVS.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveDirectionVS.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveDirectionVS.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveDirectionVS.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveDirectionVS.Properties.Appearance.GradientMode")));
            this.radioButtonMoveDirectionVS.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveDirectionVS.Properties.Appearance.Image")));
            this.radioButtonMoveDirectionVS.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveDirectionVS.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveDirectionVS.Properties.AutoHeight")));
            this.radioButtonMoveDirectionVS.Properties.AutoWidth = true;
            this.radioButtonMoveDirectionVS.Properties.Caption = resources.GetString("radioButtonMoveDirectionVS.Properties.Caption");
            this.radioButtonMoveDirectionVS.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveDirectionVS.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveDirectionVS.Properties.DisplayValueChecked");
            this.radioButtonMoveDirectionVS.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveDirectionVS.Properties.DisplayValueGrayed");
            this.radioButtonMoveDirectionVS.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveDirectionVS.Properties.DisplayValueUnchecked");
            this.radioButtonMoveDirectionVS.Properties.RadioGroupIndex = 2;
            this.radioButtonMoveDirectionVS.TabStop = false;
            this.radioButtonMoveDirectionVS.CheckedChanged += new System.EventHandler(this.radioButtonMoveDirectionVS_CheckedChanged);
            // 
            // radioButtonMoveProject
            // 
            resources.ApplyResources(this.radioButtonMoveProject, "radioButtonMoveProject");
            this.radioButtonMoveProject.Name = "radioButtonMoveProject";
            this.radioButtonMoveProject.Properties.AccessibleDescription = resources.GetString("radioButtonMoveProject.Properties.AccessibleDescription");
            this.radioButtonMoveProject.Properties.AccessibleName = resources.GetString("radioButtonMoveProject.Properties.AccessibleName");
            this.radioButtonMoveProject.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveProject.Properties.Appearance.Font")));
            this.radioButtonMoveProject.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveProject.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveProject.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveProject.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveProject.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveProject.Properties.Appearance.GradientMode")));
            this.radioButtonMoveProject.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveProject.Properties.Appearance.Image")));
            this.radioButtonMoveProject.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveProject.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveProject.Properties.AutoHeight")));
            this.radioButtonMoveProject.Properties.AutoWidth = true;
            this.radioButtonMoveProject.Properties.Caption = resources.GetString("radioButtonMoveProject.Properties.Caption");
            this.radioButtonMoveProject.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveProject.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveProject.Properties.DisplayValueChecked");
            this.radioButtonMoveProject.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveProject.Properties.DisplayValueGrayed");
            this.radioButtonMoveProject.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveProject.Properties.DisplayValueUnchecked");
            this.radioButtonMoveProject.Properties.RadioGroupIndex = 1;
            this.radioButtonMoveProject.CheckedChanged += new System.EventHandler(this.radioButtonMoveProject_CheckedChanged);
            // 
            // radioButtonMoveNative
            // 
            resources.ApplyResources(this.radioButtonMoveNative, "radioButtonMoveNative");
            this.radioButtonMoveNative.Name = "radioButtonMoveNative";
            this.radioButtonMoveNative.Properties.AccessibleDescription = resources.GetString("radioButtonMoveNative.Properties.AccessibleDescription");
            this.radioButtonMoveNative.Properties.AccessibleName = resources.GetString("radioButtonMoveNative.Properties.AccessibleName");
            this.radioButtonMoveNative.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMoveNative.Properties.Appearance.Font")));
            this.radioButtonMoveNative.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioButtonMoveNative.Properties.Appearance.FontSizeDelta")));
            this.radioButtonMoveNative.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("radioButtonMoveNative.Properties.Appearance.FontStyleDelta")));
            this.radioButtonMoveNative.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioButtonMoveNative.Properties.Appearance.GradientMode")));
            this.radioButtonMoveNative.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMoveNative.Properties.Appearance.Image")));
            this.radioButtonMoveNative.Properties.Appearance.Options.UseFont = true;
            this.radioButtonMoveNative.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonMoveNative.Properties.AutoHeight")));
            this.radioButtonMoveNative.Properties.AutoWidth = true;
            this.radioButtonMoveNative.Properties.Caption = resources.GetString("radioButtonMoveNative.Properties.Caption");
            this.radioButtonMoveNative.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMoveNative.Properties.DisplayValueChecked = resources.GetString("radioButtonMoveNative.Properties.DisplayValueChecked");
            this.radioButtonMoveNative.Properties.DisplayValueGrayed = resources.GetString("radioButtonMoveNative.Properties.DisplayValueGrayed");
            this.radioButtonMoveNative.Properties.DisplayValueUnchecked = resources.GetString("radioButtonMoveNative.Properties.DisplayValueUnchecked");
            this.radioButtonMoveNative.Properties.RadioGroupIndex = 1;
            this.radioButtonMoveNative.TabStop = false;
            this.radioButtonMoveNative.CheckedChanged += new System.EventHandler(this.radioButtonMoveNative_CheckedChanged);
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseForFile.Appearance.Font")));
            this.buttonBrowseForFile.Appearance.FontSizeDelta = ((int)(resources.GetObject("buttonBrowseForFile.Appearance.FontSizeDelta")));
            this.buttonBrowseForFile.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("buttonBrowseForFile.Appearance.FontStyleDelta")));
            this.buttonBrowseForFile.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowseForFile.Appearance.GradientMode")));
            this.buttonBrowseForFile.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseForFile.Appearance.Image")));
            this.buttonBrowseForFile.Appearance.Options.UseFont = true;
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.WantDrawFocusRectangle = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // projectFolderPathMoveTextBox
            // 
            resources.ApplyResources(this.projectFolderPathMoveTextBox, "projectFolderPathMoveTextBox");
            this.projectFolderPathMoveTextBox.Name = "projectFolderPathMoveTextBox";
            this.projectFolderPathMoveTextBox.Properties.AccessibleDescription = resources.GetString("projectFolderPathMoveTextBox.Properties.AccessibleDescription");
            this.projectFolderPathMoveTextBox.Properties.AccessibleName = resources.GetString("projectFolderPathMoveTextBox.Properties.AccessibleName");
            this.projectFolderPathMoveTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("projectFolderPathMoveTextBox.Properties.Appearance.Font")));
            this.projectFolderPathMoveTextBox.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("projectFolderPathMoveTextBox.Properties.Appearance.FontSizeDelta")));
            this.projectFolderPathMoveTextBox.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("projectFolderPathMoveTextBox.Properties.Appearance.FontStyleDelta")));
            this.projectFolderPathMoveTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("projectFolderPathMoveTextBox.Properties.Appearance.GradientMode")));
            this.projectFolderPathMoveTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("projectFolderPathMoveTextBox.Properties.Appearance.Image")));
            this.projectFolderPathMoveTextBox.Properties.Appearance.Options.UseFont = true;
            this.projectFolderPathMoveTextBox.Properties.NullValuePrompt = resources.GetString("projectFolderPathMoveTextBox.Properties.NullValuePrompt");
            this.projectFolderPathMoveTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("projectFolderPathMoveTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.projectFolderPathMoveTextBox.Properties.ReadOnly = true;
            this.projectFolderPathMoveTextBox.EditValueChanged += new System.EventHandler(this.projectFolderPathTextBox_TextChanged);
            // 
            // successWizardPage
            // 
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            this.successWizardPage.Controls.Add(this.pictureBox1);
            this.successWizardPage.Controls.Add(this.labelSuccessCount);
            this.successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(this.labelSuccessCount, "labelSuccessCount");
            this.labelSuccessCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSuccessCount.Appearance.Font")));
            this.labelSuccessCount.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelSuccessCount.Appearance.FontSizeDelta")));
            this.labelSuccessCount.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelSuccessCount.Appearance.FontStyleDelta")));
            this.labelSuccessCount.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelSuccessCount.Appearance.GradientMode")));
            this.labelSuccessCount.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelSuccessCount.Appearance.Image")));
            this.labelSuccessCount.Appearance.Options.UseFont = true;
            this.labelSuccessCount.Appearance.Options.UseTextOptions = true;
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
            this.statusLabel.Appearance.Options.UseFont = true;
            this.statusLabel.Appearance.Options.UseTextOptions = true;
            this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.statusLabel.Name = "statusLabel";
            // 
            // sourceDestinationConfigurationWizardPage
            // 
            resources.ApplyResources(this.sourceDestinationConfigurationWizardPage, "sourceDestinationConfigurationWizardPage");
            this.sourceDestinationConfigurationWizardPage.Controls.Add(this.moveProjectSourceDestinationSplitContainer);
            this.sourceDestinationConfigurationWizardPage.Name = "sourceDestinationConfigurationWizardPage";
            // 
            // moveBackgroundWorker
            // 
            this.moveBackgroundWorker.WorkerReportsProgress = true;
            this.moveBackgroundWorker.WorkerSupportsCancellation = true;
            this.moveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.moveBackgroundWorker_DoWork);
            this.moveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.moveBackgroundWorker_ProgressChanged);
            this.moveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.moveBackgroundWorker_RunWorkerCompleted);
            // 
            // NewMoveProjectFromToSqlServerWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("NewMoveProjectFromToSqlServerWizardForm.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("NewMoveProjectFromToSqlServerWizardForm.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NewMoveProjectFromToSqlServerWizardForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NewMoveProjectFromToSqlServerWizardForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewMoveProjectFromToSqlServerWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.moveProjectFromToSqlServerWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.moveProjectFromToSqlServerWizardForm_Load);
            this.moveProjectSourceDestinationSplitContainer.Panel1.ResumeLayout(false);
            this.moveProjectSourceDestinationSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moveProjectSourceDestinationSplitContainer)).EndInit();
            this.moveProjectSourceDestinationSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.directionWizardPage.ResumeLayout(false);
            this.directionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            this.myGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionSV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionSS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionVV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveDirectionVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMoveNative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPathMoveTextBox.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.processingWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
            this.sourceDestinationConfigurationWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
