/*
 * Adds a checkbox below the name field of the name dialog. The name, its label and the checkbox
 * with its caption are each exposed through property pairs.
 */
using System.Windows.Forms;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
    /// <summary>
    /// The name dialog with one more yes/no choice below the name.
    /// </summary>
    public class QueryNameAndCheckForm : QueryNameForm
    {
        private readonly CheckBox _checkBox = new CheckBox { AutoSize = true, Left = 12, Top = 62 };

        public QueryNameAndCheckForm()
        {
            // The extra 24 pixels of height move the bottom-anchored buttons from y 76 down to
            // 100, clear of the checkbox at y 62.
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 24);
            Controls.Add(_checkBox);
        }

        public string TextValue
        {
            // Returns the trimmed text, as Value does.
            get { return Value; }
            set { Value = value; }
        }

        public string TextLabel
        {
            get { return Label; }
            set { Label = value; }
        }

        public bool CheckValue
        {
            get { return _checkBox.Checked; }
            set { _checkBox.Checked = value; }
        }

        public string CheckLabel
        {
            get { return _checkBox.Text; }
            set { _checkBox.Text = value; }
        }
    }
}
