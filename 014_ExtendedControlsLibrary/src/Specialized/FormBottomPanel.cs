using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;

namespace ExtendedControlsLibrary.Specialized
{
    /// <summary>
    /// The strip at the bottom of a dialog that holds its buttons, set off from the content by a
    /// line along its top.
    /// </summary>
    public class FormBottomPanel : DevExpress.XtraEditors.PanelControl
    {
        public FormBottomPanel()
        {
            Dock = DockStyle.Bottom;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(SkinHelper.LineColorTop))
            {
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }
    }
}
