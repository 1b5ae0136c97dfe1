/*
 * Asks for one name in a small fixed dialog. Every text change re-runs UpdateUI, which enables OK
 * only while the trimmed text is non-empty. Callers read the trimmed text through Value.
 */
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
    /// <summary>
    /// The short dialog in which a new item of the tree gets its name; OK only with a name given.
    /// </summary>
    public class QueryNameForm : ExtendedFormBase
    {
        private readonly Label _label = new Label { AutoSize = true, Left = 12, Top = 12 };
        /// <summary>
        /// Right anchoring stretches the box when a derived form widens the dialog.
        /// </summary>
        private readonly TextBox _textBox = new TextBox { Left = 12, Top = 34, Width = 360, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
        private readonly Button _okButton = new Button { DialogResult = DialogResult.OK, Width = 88, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
        private readonly Button _cancelButton = new Button { DialogResult = DialogResult.Cancel, Width = 88, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };

        public QueryNameForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(384, 110);
            _okButton.Text = Resources.SR_OK;
            _cancelButton.Text = Resources.SR_Cancel;
            // With a client size of 384 by 110, the buttons sit at x 192 and x 288, y 76; the
            // 96-pixel steps leave 8 pixels between and beside the 88-wide buttons.
            _okButton.Location = new System.Drawing.Point(ClientSize.Width - 2 * 96, ClientSize.Height - 34);
            _cancelButton.Location = new System.Drawing.Point(ClientSize.Width - 96, ClientSize.Height - 34);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            Controls.AddRange(new Control[] { _label, _textBox, _okButton, _cancelButton });
            _textBox.TextChanged += (s, e) => UpdateUI();
            // Called once here so OK starts disabled when no name has been set yet.
            UpdateUI();
        }

        public string Value
        {
            // Surrounding spaces are dropped, so a name made only of spaces counts as empty.
            get { return _textBox.Text.Trim(); }
            set { _textBox.Text = value; }
        }

        public string Label
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public override void UpdateUI()
        {
            _okButton.Enabled = Value.Length > 0;
        }
    }
}
