using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;

namespace SybeNix.Main.Main
{
    /// <summary>
    /// The name dialog with one more choice below the name, given as a check box.
    /// </summary>
    public class QueryNameAndCheckForm : QueryNameForm
    {
        private readonly MyCheckEdit _checkEdit = new MyCheckEdit();

        public QueryNameAndCheckForm()
        {
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 28);
            _checkEdit.SetBounds(12, 62, 396, 22);
            Controls.Add(_checkEdit);
            foreach (Control control in Controls)
            {
                if (control is MySimpleButton) control.Top += 28;
            }
        }

        public string TextLabel
        {
            get => Label;
            set => Label = value;
        }

        public string TextValue
        {
            get => Value;
            set => Value = value;
        }

        public string CheckLabel
        {
            get => _checkEdit.Text;
            set => _checkEdit.Text = value;
        }

        public bool CheckValue
        {
            get => _checkEdit.Checked;
            set => _checkEdit.Checked = value;
        }
    }
}
