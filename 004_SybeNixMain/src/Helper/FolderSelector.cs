/*
 * Wraps a FolderBrowserDialog owned by a parent form: ShowDialog configures and shows the dialog,
 * and FolderPath then reads the chosen path from that same dialog instance.
 */
using SybeNix.Main.Properties;
using System.Windows.Forms;
// ReSharper disable RedundantNameQualifier
using ZetaLongPaths;

namespace SybeNix.Main.Helper
{
    public class FolderSelector
    {
        private readonly Form _parentForm;
        private readonly string _initialFolderPath;
        private readonly string _text;
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();
        public FolderSelector(Form parent, string initialFolderPath)
        {
            this._parentForm = parent;
            this._initialFolderPath = initialFolderPath;
            this._text = Resources.PleaseSelectAFolder;
        }

        public DialogResult ShowDialog()
        {
            // These settings are reapplied on every call, so each showing starts at the initial
            // folder and has no new-folder button.
            this._dialog.SelectedPath = this._initialFolderPath;
            this._dialog.ShowNewFolderButton = false;
            this._dialog.Description = this._text;

            return this._dialog.ShowDialog(this._parentForm);
        }

        public ZlpDirectoryInfo FolderPath
        {
            get
            {
                return new ZlpDirectoryInfo(this._dialog.SelectedPath);
            }
        }
    }
}
