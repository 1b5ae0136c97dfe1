/*
 * Dialog with four labelled rows for proxy address, user name, password and domain, placed at
 * fixed coordinates. SetProxySettings fills the rows from an existing proxy through
 * WebProxySerializator. After OK, the WebProxy property builds a new proxy from the rows: what
 * WebProxyHelper.SafeGetSystemWebProxy returns when the address is blank, else a WebProxy for the
 * typed address that bypasses local addresses. Credentials are attached only when a user name is
 * given.
 */
using System.Net;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.Http;

namespace SybeNix.Main.WebAccess
{
    /// <summary>
    /// Asks for the proxy server, and its user and password, through which the web services are
    /// reached when the proxy asks to be authenticated.
    /// </summary>
    public class ConfigureWebServiceProxyServerForm : ExtendedFormBase
    {
        private readonly MyTextEdit _addressTextEdit = new MyTextEdit();
        private readonly MyTextEdit _userNameTextEdit = new MyTextEdit();
        private readonly MyTextEdit _passwordTextEdit = new MyTextEdit();
        private readonly MyTextEdit _domainTextEdit = new MyTextEdit();

        public ConfigureWebServiceProxyServerForm()
        {
            Text = "Proxy server";
            ClientSize = new System.Drawing.Size(420, 196);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            _passwordTextEdit.Properties.PasswordChar = '*';

            // Rows start at 12 and step 32, so the edits sit at 12, 44, 76 and 108. That leaves
            // top at 140, so the buttons sit at 148 and end at 174, inside the 196-high client
            // area.
            var top = 12;
            foreach (var (caption, edit) in new[] { ("Address:", _addressTextEdit), ("User name:", _userNameTextEdit), ("Password:", _passwordTextEdit), ("Domain:", _domainTextEdit) })
            {
                Controls.Add(new MyLabelControl { Text = caption, Left = 12, Top = top + 3, Width = 90 });
                edit.SetBounds(108, top, 300, 22);
                Controls.Add(edit);
                top += 32;
            }

            var ok = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new MySimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Both buttons end at 408 (333 + 75), the same right edge as the edits (108 + 300).
            ok.SetBounds(252, top + 8, 75, 26);
            cancel.SetBounds(333, top + 8, 75, 26);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public IWebProxy WebProxy
        {
            get
            {
                var proxy = string.IsNullOrWhiteSpace(_addressTextEdit.Text) ? WebProxyHelper.SafeGetSystemWebProxy() : new WebProxy(_addressTextEdit.Text.Trim(), true);
                if (!string.IsNullOrWhiteSpace(_userNameTextEdit.Text))
                {
                    // User name and domain are trimmed but the password is not, so spaces typed in
                    // a password are kept.
                    proxy.Credentials = new NetworkCredential(_userNameTextEdit.Text.Trim(), _passwordTextEdit.Text, _domainTextEdit.Text.Trim());
                }
                return proxy;
            }
        }

        public void SetProxySettings(IWebProxy proxy)
        {
            var settings = new WebProxySerializator(proxy);
            _addressTextEdit.Text = settings.Address;
            _userNameTextEdit.Text = settings.UserName;
            _passwordTextEdit.Text = settings.Password;
            _domainTextEdit.Text = settings.Domain;
        }
    }
}
