using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Project
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Asks for the user name and password with which a project is opened; OK closes the dialog
    /// only when CheckPassword accepts them, else AdditionalHint tells why not.
    /// </summary>
    public class ProjectLoginForm : ExtendedFormBase
    {
        private readonly MyTextEdit _userNameTextEdit = new MyTextEdit();
        private readonly MyTextEdit _passwordTextEdit = new MyTextEdit();
        private readonly MyCheckEdit _keepLoggedInCheckEdit = new MyCheckEdit { Text = "Keep me logged in" };
        private readonly MyLabelControl _hintLabel = new MyLabelControl();

        public ProjectLoginForm(Project project)
        {
            Text = project.Name;
            ClientSize = new System.Drawing.Size(360, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            _passwordTextEdit.Properties.PasswordChar = '*';

            Controls.Add(new MyLabelControl { Text = "User name:", Left = 12, Top = 15, Width = 90 });
            Controls.Add(new MyLabelControl { Text = "Password:", Left = 12, Top = 47, Width = 90 });
            _userNameTextEdit.SetBounds(108, 12, 240, 22);
            _passwordTextEdit.SetBounds(108, 44, 240, 22);
            _keepLoggedInCheckEdit.SetBounds(108, 76, 240, 22);
            _hintLabel.SetBounds(12, 106, 336, 40);
            var ok = new MySimpleButton { Text = "OK" };
            var cancel = new MySimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.SetBounds(192, 156, 75, 26);
            cancel.SetBounds(273, 156, 75, 26);
            ok.Click += (sender, e) =>
            {
                if (CheckPassword == null || CheckPassword(UserName, _passwordTextEdit.Text))
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.AddRange(new Control[] { _userNameTextEdit, _passwordTextEdit, _keepLoggedInCheckEdit, _hintLabel, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public event CheckPasswordValidHandler CheckPassword;

        public string UserName => _userNameTextEdit.Text.Trim();

        public bool KeepLoggedIn => _keepLoggedInCheckEdit.Checked;

        public string AdditionalHint
        {
            set => _hintLabel.Text = value;
        }
    }
}
