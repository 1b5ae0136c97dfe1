/*
 * Lets the user pick a project file through an open-file dialog, reopening the dialog until the
 * chosen file passes the project check or the dialog is dismissed. Construct it with the owner
 * window and start folder, call ShowDialog, then read FilePath and FolderPath, which stay null
 * until a valid file has been accepted.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaLongPaths;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
	public sealed class SelectProjectHelper
	{
		#region Private Fields

		private readonly string _initialFolderPath;
		private readonly IWin32Window _parentForm;
		/// <summary>
		/// Set only after validation succeeds, so a cancelled dialog leaves any earlier choice in
		/// place.
		/// </summary>
		private ZlpFileInfo _selectedFilePath;

		#endregion

		#region Constructors

		public SelectProjectHelper(IWin32Window parentForm, string initialFolderPath)
		{
			_parentForm = parentForm;
			_initialFolderPath = initialFolderPath;
		}

		#endregion

		#region Public Methods

		public ZlpDirectoryInfo FolderPath
		{
			get
			{
				return _selectedFilePath?.Directory;
			}
		}

		public ZlpFileInfo FilePath
		{
			get
			{
				return _selectedFilePath;
			}
		}

		public DialogResult ShowDialog()
		{
			// Each pass creates and disposes a fresh dialog, and the loop ends only by returning.
			while (true)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = Properties.Resources.SR_ProjectsFilter + "|*.ztproj;SybeNix.ztproj";
					dialog.FilterIndex = 0;
					dialog.InitialDirectory = _initialFolderPath;
					dialog.CheckFileExists = true;
					dialog.Multiselect = false;
					DialogResult result = dialog.ShowDialog(_parentForm);
					if (result == DialogResult.OK)
					{
						ProjectHelper projectHelper = new ProjectHelper();
						if (projectHelper.IsValidFileOrFolderPath(new ZlpFileOrDirectoryInfo(dialog.FileName)))
						{
							// Store path
							_selectedFilePath = new ZlpFileInfo(dialog.FileName);

							return result;
						}
						// After this message the loop reopens the dialog instead of returning.
						MyMessageBox.Show(new MyMessageBoxInformation
												{
													Owner = _parentForm,
													Text = Properties.Resources.SR_InvalidFile,
													Caption = "SybeNix Management Report Designer",
													Buttons = MessageBoxButtons.OK,
													Icon = MessageBoxIcon.Asterisk
												});
					}
					else
					{
						// OK Button not clicked
						return result;
					}
				}
			}
		}

		#endregion
	}
}
