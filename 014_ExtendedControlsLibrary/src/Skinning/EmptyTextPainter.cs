using System.Drawing;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning
{
    /// <summary>
    /// Draws the placeholder text of an empty grid or tree over its client area once the control
    /// has painted itself.
    /// </summary>
    internal static class EmptyTextPainter
    {
        private const int WmPaint = 0x000F;

        public static bool IsPaintMessage(Message m) => m.Msg == WmPaint;

        public static void Paint(Control control, string text)
        {
            if (string.IsNullOrEmpty(text) || !control.IsHandleCreated) return;

            using (var g = control.CreateGraphics())
            {
                var bounds = control.ClientRectangle;
                bounds.Inflate(-8, -8);
                bounds.Y += 24;
                TextRenderer.DrawText(g, text, SkinHelper.StandardFont, bounds, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
            }
        }
    }
}
