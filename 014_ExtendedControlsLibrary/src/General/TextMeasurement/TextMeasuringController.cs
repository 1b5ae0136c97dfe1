using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.General.TextMeasurement
{
    public static class TextMeasuringController
    {
        /// <summary>
        /// Measures the text word-wrapped within MaxWidth; the size never exceeds MaxWidth and
        /// MaxHeight (a limit of 0 or less means no limit).
        /// </summary>
        public static MeasureTextResult MeasureText(MeasureTextInformation information)
        {
            var font = information.Font ?? information.Control?.Font ?? SystemFonts.DefaultFont;
            var maxWidth = information.MaxWidth > 0 ? information.MaxWidth : int.MaxValue;
            var maxHeight = information.MaxHeight > 0 ? information.MaxHeight : int.MaxValue;

            var size = TextRenderer.MeasureText(
                information.Text ?? string.Empty,
                font,
                new Size(maxWidth, maxHeight),
                TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix);

            return new MeasureTextResult
            {
                Size = new Size(Math.Min(size.Width, maxWidth), Math.Min(size.Height, maxHeight))
            };
        }
    }
}
