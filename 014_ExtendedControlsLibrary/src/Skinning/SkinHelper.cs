using System.Drawing;

namespace ExtendedControlsLibrary.Skinning
{
    /// <summary>
    /// The fonts and colours of the program's skin, shared by the skinned controls and by code
    /// that draws or colours items itself.
    /// </summary>
    public static class SkinHelper
    {
        public static readonly Font StandardFont = new Font("Tahoma", 8.25f, FontStyle.Regular);
        public static readonly Font StandardFontBold = new Font(StandardFont, FontStyle.Bold);
        public static readonly Font LargeFontBold = new Font(StandardFont.FontFamily, 11f, FontStyle.Bold);

        public static readonly Color DialogBackgroundColor = Color.White;
        public static readonly Color DialogTextColor = Color.FromArgb(32, 32, 32);
        public static readonly Color ControlBorderColor = Color.FromArgb(171, 173, 179);
        public static readonly Color LineColorTop = Color.FromArgb(223, 223, 223);
    }
}
