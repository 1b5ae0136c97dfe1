/*
 * Builds a small fixed dialog in code with a message and two buttons, shows it modally, and
 * returns the button's DialogResult.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using SybeNix.AppVersion;
using SybeNix.Main.CheckUpdate;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Updating.Program
{
    /// <summary>
    /// Tells that a newer version is there and asks whether to download and install it now:
    /// Yes downloads, No keeps the running version.
    /// </summary>
    public class UpdateAvailableMessageBoxForm : ExtendedFormBase
    {
        /// <summary>
        /// The constructor is private, so callers can only reach the form through ShowAsMessageBox,
        /// which also disposes it.
        /// </summary>
        private UpdateAvailableMessageBoxForm(UpdatePresentCheckResult result)
        {
            Text = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
            ClientSize = new System.Drawing.Size(420, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            Controls.Add(new MyLabelControl
            {
                Text = $"Version {result.NewVersionNumber} is available (this is {AppVersionInfo.Version}).\r\nDownload and install it now?",
                Left = 12,
                Top = 12,
                Width = 396,
                Height = 60
            });
            var yes = new MySimpleButton { Text = "Download", DialogResult = DialogResult.Yes };
            var no = new MySimpleButton { Text = "Later", DialogResult = DialogResult.No };
            // The buttons sit side by side at the bottom right of the 420 by 120 client area.
            yes.SetBounds(252, 84, 75, 26);
            no.SetBounds(333, 84, 75, 26);
            Controls.Add(yes);
            Controls.Add(no);
            // Enter gives Yes and Escape gives No. Closing through the title bar gives Cancel
            // instead, so callers should treat any result other than Yes as not now.
            AcceptButton = yes;
            CancelButton = no;
        }

        public static DialogResult ShowAsMessageBox(IWin32Window owner, UpdatePresentCheckResult result)
        {
            using (var form = new UpdateAvailableMessageBoxForm(result))
            {
                return form.ShowDialog(owner);
            }
        }
    }
}
