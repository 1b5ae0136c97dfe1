/*
 * Paints a two-tone horizontal rule at mid-height across the full width, and tabbing skips it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SybeNix.Main.Helper.ExtendedControl
{
    /// <summary>
    /// A thin horizontal separator line between groups of controls on a form.
    /// </summary>
    public class LineUserControl : XtraUserControl
    {
        public LineUserControl()
        {
            // ResizeRedraw repaints the whole area on every resize, so the line stays centred.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A height of 10 puts the dark line at row 5 and the light line at row 6.
            var y = ClientSize.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, ClientSize.Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, ClientSize.Width, y + 1);
        }
    }
}
