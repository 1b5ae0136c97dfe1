/*
 * Shows a fixed-size dialog with the product's major version, build version and flavour, build
 * date and licence text, closed by a single OK button.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.Licensing;

namespace SybeNix.Main.Main
{
    /// <summary>
    /// The program's version, build and licence.
    /// </summary>
    public class AboutForm : ExtendedFormBase
    {
        public AboutForm()
        {
            var host = MainHost.Current;
            var licensing = LicensingManager.Current;
            // The lines are the title, the version with flavour, the long date in the current
            // culture, a blank line and the licence text. TrimEnd drops the trailing space when
            // the flavour is empty.
            var info = new MyLabelControl
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Text = string.Join(Environment.NewLine,
                    $"SybeNix Management {AppVersionInfo.Version.Major}",
                    $"Version {host.ApplicationBuildVersion} {host.ApplicationBuildFlavour}".TrimEnd(),
                    host.ApplicationBuildDate.ToString("D"),
                    string.Empty,
                    licensing.GetLicenseText(licensing.FixLicenseName, licensing.LicenseKey))
            };
            // OK is both the accept and the cancel button, so Enter and Esc each close the dialog
            // with DialogResult.OK.
            var ok = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

            Text = "SybeNix Management";
            ClientSize = new System.Drawing.Size(360, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AcceptButton = ok;
            CancelButton = ok;
            // The label is added before the button, so the bottom-docked button claims its strip
            // first and the label fills the rest.
            Controls.Add(info);
            Controls.Add(ok);
        }
    }
}
