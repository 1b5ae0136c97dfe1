/*
 * Lets the user view and edit the current project's scheduled-backup settings in a dialog and save
 * them. On load, the controls are filled from a ProjectBackupSettings built over the current
 * project, and on the project's first opening of the dialog the defaults button is clicked
 * programmatically. Edits call PerformUpdateUI, and DoUpdateUI then enables the option groups and
 * the OK button from the master checkbox and checkForm; the OK click runs checkForm again before
 * storeFormValues writes and stores the settings. The first tab change starts a background worker
 * that measures the attachments folder, and its result is appended to the media checkbox text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Sys;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;

namespace SybeNix.Main.Backup
{
	[SuppressMessage("Microsoft.Design","CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public partial class BackupConfigurationForm:ExtendedFormBase
	{
		#region private fields

		/// <summary>
		/// Total bytes of the attachments folder; written on the worker thread in DoWork and read
		/// on the UI thread in RunWorkerCompleted.
		/// </summary>
		private long _assetsSizeBytes;
		/// <summary>
		/// Set on the first tab change so the size calculation runs at most once per form instance.
		/// </summary>
		private bool _everRunBw;

		#endregion

		#region public types

		#endregion

		#region ctors

		public BackupConfigurationForm()
		{
			InitializeComponent();
		}

		#endregion

		#region public properties

		#endregion

		#region public methods

		public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
		{
			if (!DesignMode && !MainHost.Current.IsExiting)
			{
				base.DoUpdateUI(information);

				// All three groups follow the master checkbox, so unchecking it greys out
				// destination, schedule and element options together.
				ElementsToBackupGroupBox.Enabled = BackupDestinationGroupBox.Enabled = BackupScheduleGroupBox.Enabled = BackupWantBackupControl.Checked;

				buttonOK.Enabled = checkForm();
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Collects failures in result and returns its negation. With backups off, any input
		/// passes. With backups on, the folder must exist and the frequency must be an integer from
		/// 1 to 50: "0", "51" or "abc" fail, "7" passes.
		/// </summary>
		private bool checkForm()
		{
			var result=false;
			if (BackupWantBackupControl.Checked)
			{
				if (!ZlpIOHelper.DirectoryExists(BackupDestinationFolderPathControl.Text))
				{
					result = true;
				}
				if (!ConvertHelper.IsInteger(BackupFrequencyDaysControl.Text))
				{
					result = true;
				}
				else
				{
					// Only reached after IsInteger succeeded, so the conversions here work on
					// integer text.
					if (Convert.ToInt32(BackupFrequencyDaysControl.Text)<=0 || Convert.ToInt32(BackupFrequencyDaysControl.Text)>50)
					{
						result = true;
					}
				}
			}
			return !result;
		}

		/// <summary>
		/// Copies every control into a settings object over the current project, then calls Store
		/// on the project settings. A frequency text that is not an integer leaves the stored
		/// frequency as it was.
		/// </summary>
		private void storeFormValues()
		{
			var project=MainHost.Current.CurrentProject;
			var backupSettings = new ProjectBackupSettings(project,MainHost.Current)
			{
				WantScheduledBackup = BackupWantBackupControl.Checked,
				ScheduledBackupIncludeAttachments = BackupIncludeMediaControl.Checked,
				ScheduledBackupIncludeProjectResources = BackupIncludeRessourcesControl.Checked,
			};
			backupSettings.SetDestinationFolderPath(new ZlpDirectoryInfo(BackupDestinationFolderPathControl.Text));
			if (ConvertHelper.IsInteger(BackupFrequencyDaysControl.Text))
			{
				backupSettings.ScheduledBackupFrequencyDays = Convert.ToInt32(BackupFrequencyDaysControl.Text);
			}
			backupSettings.ScheduledBackupDeleteOldBackups = BackupDeleteOldBackupsControl.Checked;
			project.Settings.Store();
		}

		#endregion

		#region EventHandlers

		private void createBackupForm_Load(object sender,EventArgs e)
		{
			if (!DesignMode)
			{
				CenterToParent();

				PutTabNavigationToListView(tabControl,backupConfigurationTabPageSelectorControl);
				RestoreTabPageSelector();

				RefreshTabNavigationFromSelection(tabControl,backupConfigurationTabPageSelectorControl);

				//Controls Initializing
				var project=MainHost.Current.CurrentProject;

				var backupSettings = new ProjectBackupSettings(project,MainHost.Current);
				BackupWantBackupControl.Checked = backupSettings.WantScheduledBackup;
				BackupIncludeMediaControl.Checked = backupSettings.ScheduledBackupIncludeAttachments;
				BackupIncludeRessourcesControl.Checked = backupSettings.ScheduledBackupIncludeProjectResources;
				// Falls back to the host's backup folder when the project has no destination
				// folder.
				BackupDestinationFolderPathControl.Text = (backupSettings.GetDestinationFolderPath(false)==null) ? MainHost.Current.FolderStorageManager.BackupFolder.FullName : backupSettings.GetDestinationFolderPath(false).FullName;
				BackupFrequencyDaysControl.Text = backupSettings.ScheduledBackupFrequencyDays.ToString(System.Globalization.CultureInfo.InvariantCulture);
				BackupDeleteOldBackupsControl.Checked = backupSettings.ScheduledBackupDeleteOldBackups;

				// First call => set defaults
				if (ConvertHelper.ToBoolean(project.Settings.DynamicSettings[@"FirstCall"],true))
				{
					// Overwrites the values just loaded with the defaults; clearing the flag
					// afterwards keeps later openings from doing so again.
					CmdDefaults.PerformClick();
					project.Settings.DynamicSettings[@"FirstCall"]=false;
				}

				// Ready, perform UI
				PerformUpdateUI(null);
			}
		}

		private void createBackupForm_FormClosing(object sender,FormClosingEventArgs e)
		{
			if (calculateSizesBackgroundWorker.IsBusy)
			{
				// The Cancelable passed in DoWork checks CancellationPending, so this stops the
				// folder walk.
				calculateSizesBackgroundWorker.CancelAsync();
			}
		}

		private void backupWantBackupControl_CheckedChanged(object sender,EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Resets every control to the defaults (backup on, media on, resources off, host backup
		/// folder, 7 days, delete old on), then disables this button and shows the OK icon until
		/// hideOKTimer ticks after 3000 ms.
		/// </summary>
		private void cmdDefaults_Click(object sender,EventArgs e)
		{
			BackupWantBackupControl.Checked = true;
			BackupIncludeMediaControl.Checked = true;
			BackupIncludeRessourcesControl.Checked = false;
			BackupDestinationFolderPathControl.Text = MainHost.Current.FolderStorageManager.BackupFolder.FullName;
			BackupFrequencyDaysControl.Text = 7.ToString(System.Globalization.CultureInfo.InvariantCulture);
			BackupDeleteOldBackupsControl.Checked = true;
			PerformUpdateUI(null);

			// Timer starten, der das OK-Symbol nach 3s ausblendet
			hideOKTimer.Start();
			CmdDefaults.Enabled = false;
			okPictureBox.Visible = true;
		}

		private void cmdOK_Click(object sender,EventArgs e)
		{
			if (checkForm())
			{
				storeFormValues();
				DialogResult = DialogResult.OK;
			}
			else
			{
				// None keeps the dialog open even though buttonOK carries DialogResult.OK.
				DialogResult = DialogResult.None;
			}
		}

		private void backupDestinationFolderPathControl_TextChanged(object sender,EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void backupFrequencyDaysControl_TextChanged(object sender,EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void calculateSizesBackgroundWorker_DoWork(object sender,DoWorkEventArgs e)
		{
			MainHost.Current.ApplyCulture();

			// The callback returns CancelAll once CancelAsync has been requested, otherwise
			// DontCancel.
			_assetsSizeBytes=FolderSizeCalculator.CalculateSizeOfFolder(MainHost.Current.CurrentProject.AttachmentsBaseFolderPath.FullName,
				new Cancelable(a => calculateSizesBackgroundWorker.CancellationPending ? CancelMode.CancelAll : CancelMode.DontCancel)
			);
		}

		private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
		{
			// Cancelled or failed runs, and a folder of 0 bytes, leave the checkbox text
			// unchanged.
			if ((!e.Cancelled) && (e.Error==null))
			{
				if (_assetsSizeBytes>0L)
				{
					// 5,000,000 bytes gives 4.77, truncated to 4 MB; 300,000 bytes gives 0, raised
					// to 1 below so a non-empty folder never reads 0 MB.
					var sizeMb=(int)(_assetsSizeBytes/1024d/1024d);
					if (sizeMb<=0)
					{
						sizeMb=1;
					}
					BackupIncludeMediaControl.Text+=String.Format(" ({0} MB)",sizeMb);
				}
			}
		}

		private void tabControl_SelectedPageChanging(object sender,DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			if (!_everRunBw)
			{
				_everRunBw=true;
				// Started by the first tab switch, not at load.
				calculateSizesBackgroundWorker.RunWorkerAsync();
			}
		}

		private void BackupIncludeMediaControl_CheckedChanged(object sender,EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void backupCurrentLayoutCheckBox_CheckedChanged(object sender,EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void hideOKTimer_Tick(object sender,EventArgs e)
		{
			// Stopping in the first tick turns the timer into a single 3000 ms delay.
			hideOKTimer.Stop();
			CmdDefaults.Enabled = true;
			okPictureBox.Visible = false;
			PerformUpdateUI(null);
		}

		private void BackupDestinationFolderPathControl_ButtonClick(object sender,DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The path box is read-only, so this dialog and the defaults button are the only ways
			// to change it; a cancelled dialog leaves the path as it was.
			var folderSelector=new FolderSelector(this,BackupDestinationFolderPathControl.Text);
			if (folderSelector.ShowDialog()==DialogResult.OK)
			{
				BackupDestinationFolderPathControl.Text=folderSelector.FolderPath.FullName;
				PerformUpdateUI(null);
			}
		}

		#endregion
	}
}
