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
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };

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
        /// Adds a row; a filling row takes the height that the other rows leave.
        /// </summary>
        protected T AddField<T>(string label, T control, bool fill = false) where T : Control
        {
            control.Dock = DockStyle.Fill;
            _fields.RowStyles.Add(fill ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
            _fields.Controls.Add(new LabelControl { Text = label, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, _fields.RowCount);
            _fields.Controls.Add(control, 1, _fields.RowCount++);
            return control;
        }
    }
}
