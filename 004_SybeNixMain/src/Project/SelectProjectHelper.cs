/*
 * Asks the user for a project file with an open-file dialog. It keeps asking until the chosen path
 * passes the project helper's validity check or the dialog ends without OK. An accepted file is
 * stored and exposed through FilePath and FolderPath, which stay null until a valid OK result. An
 * invalid choice shows a message box, and then a fresh dialog opens.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.Project
{
    public sealed class SelectProjectHelper
    {
        /// <summary>
        /// Set only after a validated OK result; cancelling leaves any earlier selection unchanged.
        /// </summary>
        private ZlpFileInfo _selectedFilePath;
        private readonly string _initialFolderPath;
        private readonly Form _parentForm;
        public SelectProjectHelper(Form parentForm, string initialFolderPath)
        {
            _parentForm = parentForm;
            _initialFolderPath = initialFolderPath;
        }

        public ZlpDirectoryInfo FolderPath => _selectedFilePath?.Directory;

        public ZlpFileInfo FilePath => _selectedFilePath;

        public DialogResult ShowDialog()
        {
            // Loops so that an invalid pick reopens the dialog; the only exits are the two
            // returns.
            while (true)
            {
                using (var ofd = new OpenFileDialog())
                {
                    // The filter lists any .ztproj file plus the fixed name SybeNix.ztproj.
                    ofd.Filter = Resources.SR_ProjectsFilter + "|*.ztproj;SybeNix.ztproj";
                    ofd.FilterIndex = 0;
                    ofd.InitialDirectory = _initialFolderPath;
                    ofd.CheckFileExists = true;
                    ofd.Multiselect = false;
                    // The parent form owns the dialog, which keeps it modal to that form.
                    var ret = ofd.ShowDialog(_parentForm);
                    if (ret == DialogResult.OK)
                    {
                        // The name is wrapped as file-or-directory info so the project helper's
                        // shared check can judge it.
                        if (new ProjectHelper().IsValidFileOrFolderPath(new ZlpFileOrDirectoryInfo(ofd.FileName)))
                        {
                            _selectedFilePath = new ZlpFileInfo(ofd.FileName);
                            return ret;
                        }
                        MyMessageBox.Show(new MyMessageBoxInformation
                        {
                            Owner = _parentForm,
                            Text = Resources.SR_InvalidFile,
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Asterisk
                        });
                    }
                    else
                    {
                        // Cancel, or any other result that is not OK, ends the loop and is passed
                        // back unchanged.
                        return ret;
                    }
                }
            }
        }
    }
}
