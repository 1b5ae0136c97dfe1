/*
 * Shows a yes/no question, owned by the given window, asking whether the due backup should be made
 * now, and returns the button the user chose. The caption adds the major version, so version 7.x
 * reads "SybeNix Management 7", and Yes is the default button.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Backup
{
    /// <summary>
    /// Asks whether the backup that is due is to be created now.
    /// </summary>
    public static class BackupNowMessageBoxForm
    {
        public static DialogResult ShowAsMessageBox(IWin32Window owner)
        {
            return MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = owner,
                Text = Resources.BackupNowMessageBoxForm_ShowAsMessageBox_BackupDue,
                Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button1
            });
        }
    }
}
