/*
 * Lets the user pick a VistaDB database file by its fixed extension. The open-file dialog repeats
 * until the chosen name ends with that extension or the dialog ends without OK. The accepted file
 * becomes FilePath, and FolderPath is derived from its directory. Before any accepted OK result,
 * both are null. A rejected name shows a message box before the next dialog opens.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.Project
{
    public sealed class SelectVistaDBHelper
    {
        private readonly string _initialFolderPath;
        private readonly Form _parentForm;

        public SelectVistaDBHelper(Form parentForm, string initialFolderPath)
        {
            _parentForm = parentForm;
            _initialFolderPath = initialFolderPath;
        }

        public ZlpDirectoryInfo FolderPath => FilePath?.Directory;

        public ZlpFileInfo FilePath { get; private set; }

        public DialogResult ShowDialog()
        {
            while (true)
            {
                using (var ofd = new OpenFileDialog())
                {
                    // The filter pattern is "*" followed by the project's fixed extension, so only
                    // that extension is listed.
                    ofd.Filter = PopupMenuResources.VistaDBFilesName + "|*" + SybeNix.Runtime.Code.BusinessLogic.Projects.Project.FixVistaDBFileExtension;
                    ofd.FilterIndex = 0;
                    ofd.InitialDirectory = _initialFolderPath;
                    ofd.CheckFileExists = true;
                    ofd.Multiselect = false;
                    var ret = ofd.ShowDialog(_parentForm);
                    if (ret == DialogResult.OK)
                    {
                        // The dialog's filter alone does not limit what name comes back, so the
                        // extension is checked again. A mismatch falls through to the message, and
                        // the loop opens a new dialog.
                        if (ofd.FileName.EndsWith(SybeNix.Runtime.Code.BusinessLogic.Projects.Project.FixVistaDBFileExtension))
                        {
                            // Set only when the extension check passes; a cancelled dialog keeps
                            // any earlier value.
                            FilePath = new ZlpFileInfo(ofd.FileName);
                            return ret;
                        }
                        MyMessageBox.Show(new MyMessageBoxInformation
                        {
                            Owner = _parentForm,
                            Text = PopupMenuResources.SelectVistaDBFile,
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Asterisk
                        });
                    }
                    else
                    {
                        // Any result that is not OK ends the loop and is returned unchanged.
                        return ret;
                    }
                }
            }
        }
    }
}
