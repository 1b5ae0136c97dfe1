using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Main
{
    /// <summary>
    /// The short dialog that asks for the name of a new item; OK is enabled once a name is entered.
    /// </summary>
    public class QueryNameForm : ExtendedFormBase
    {
        private readonly MyLabelControl _label = new MyLabelControl { Left = 12, Top = 12, Width = 396 };
        private readonly MyTextEdit _valueTextEdit = new MyTextEdit();
        private readonly MySimpleButton _okButton = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK };

        public QueryNameForm()
        {
            ClientSize = new System.Drawing.Size(420, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            _valueTextEdit.SetBounds(12, 34, 396, 22);
            _valueTextEdit.TextChanged += (sender, e) => UpdateUI();
            var cancelButton = new MySimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _okButton.SetBounds(252, 70, 75, 26);
            cancelButton.SetBounds(333, 70, 75, 26);
            Controls.AddRange(new Control[] { _label, _valueTextEdit, _okButton, cancelButton });
            AcceptButton = _okButton;
            CancelButton = cancelButton;
            UpdateUI();
        }

        public string Label
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        public string Value
        {
            get => _valueTextEdit.Text.Trim();
            set => _valueTextEdit.Text = value;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            _okButton.Enabled = Value.Length > 0;
        }
    }
}
