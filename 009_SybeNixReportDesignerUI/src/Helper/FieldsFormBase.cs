using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.General.Base;

namespace SybeNix.ReportDesigner.UI.Helper
{
    /// <summary>
    /// A dialog of labelled fields above a row of buttons ending in OK and Cancel.
    /// </summary>
    public class FieldsFormBase : DevExpressXtraFormBase
    {
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };

        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(8) };

        protected readonly SimpleButton ButtonOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };

        protected FieldsFormBase(string text, Size size)
        {
            var buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Text = text;
            Size = size;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = ButtonOK;
            CancelButton = buttonCancel;
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Buttons.Controls.AddRange(new Control[] { buttonCancel, ButtonOK });
            Controls.Add(_fields);
            Controls.Add(Buttons);
        }

        /// <summary>
        /// Adds a row; the control of a filling field takes, below its label, the room that the
        /// rows and buttons leave.
        /// </summary>
        protected T AddField<T>(string label, T control, bool fill = false) where T : Control
        {
            _fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _fields.Controls.Add(new LabelControl { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _fields.RowCount++);
            control.Dock = DockStyle.Fill;
            if (fill)
            {
                Controls.Add(control);
                control.BringToFront();
            }
            else
            {
                _fields.Controls.Add(control, 1, _fields.RowCount - 1);
            }

            return control;
        }
    }
}
