/*
 * Lets the user pick a VistaDB database file and turns its path into a move configuration for the
 * host dialog. Loading, typing, browsing and setting Configuration all end in UpdateUI, which
 * raises NeedUpdateUI so the dialog re-reads validity and Configuration. The path is saved and
 * restored under a key built from the parent control's name, so Parent must be set before
 * SaveSettings or RestoreSettings.
 */
#region Using directives

using VistaDB;
using VistaDB.Provider;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using System.IO;
using SybeNix.Main.AppHost;

#endregion

namespace SybeNix.Main.Project.Moving
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public partial class NewConfigureVistaDBConnectionUserControl : ExtendedUserControlBase, IMoveConfigurationControl
	{
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
		private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit projectFilePathTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;

		public NewConfigureVistaDBConnectionUserControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Raised after each UpdateUI, so the dialog holding the control follows its input.
		/// </summary>
		public ProjectEventHandlers<EventArgs> NeedUpdateUI { get; } = new ProjectEventHandlers<EventArgs>();

		public override void UpdateUI()
		{
			base.UpdateUI();
			NeedUpdateUI.Raise(this, EventArgs.Empty);
		}

		#region IMoveConfigurationControl Members

		/// <summary>
		/// Matches only another control of this type whose trimmed paths are equal ignoring case,
		/// so " C:\Data\A.vdb" and "c:\data\a.vdb" count as the same.
		/// </summary>
		public bool IsSameAs(IMoveConfigurationControl other)
		{
			var o = other as NewConfigureVistaDBConnectionUserControl;
			if (o is null) return false;

			return string.Compare(this.projectFilePathTextBox.Text.Trim(), o.projectFilePathTextBox.Text.Trim(),
				StringComparison.OrdinalIgnoreCase) == 0;
		}

		#endregion

		#region Implementation of IMoveConfigurationControl

		/// <summary>
		/// ignoreDB is not read; validity depends only on the trimmed path.
		/// </summary>
		public bool IsValid(bool ignoreDB)
		{
			return Project.IsValidDatabaseFilePath(projectFilePathTextBox.Text.Trim());
		}

		public void SaveSettings()
		{
			PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.VistaDB.Path", projectFilePathTextBox.Text);
		}

		public void RestoreSettings()
		{
			// The current text is the fallback when nothing was saved; a stored value that is not
			// a string becomes null.
			projectFilePathTextBox.Text =
				PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.VistaDB.Path",
					projectFilePathTextBox.Text) as string;
		}

		public IMoveConfiguration Configuration
		{
			get
			{
				// Callers get null, not an exception, when the path is invalid.
				if (IsValid(false))
				{
					var connBuilder = new VistaDBConnectionStringBuilder
					{
						DataSource = this.projectFilePathTextBox.Text.Trim(),
						OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite,
                        Pooling = true
					};
					var conn = new VistaDBMoveConfiguration();
					conn.Initialize(connBuilder);
					return conn;
				}
				else return null;
			}
			set
			{
				if (value is null) this.projectFilePathTextBox.Text = null;
				else
				{
					// Only the data source is read back; the getter always rebuilds open mode and
					// pooling itself.
					var connBuilder = new VistaDBConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);
					this.projectFilePathTextBox.Text = connBuilder.DataSource;
				}
				UpdateUI();
			}
		}

		#endregion

		private void projectFilePathTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			// Browsing starts in the last project folder, or in the host's projects folder if none
			// was saved.
			string startWith = PersistanceHelper.RestoreValue("LastProjectFolderPath", MainHost.Current.ProjectsFolder.FullName) as string;
			var helper = new SelectVistaDBHelper(this.FindForm(), startWith);
			if (helper.ShowDialog() == DialogResult.OK)
			{
				this.projectFilePathTextBox.Text = helper.FilePath.FullName;
				UpdateUI();
			}
		}

		private void ConfigureVistaDBConnectionUserControl_Load(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void projectFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
	}
}
