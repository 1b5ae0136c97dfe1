using System.Drawing;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.General.TextMeasurement
{
    public class MeasureTextInformation
    {
        public string Text { get; set; }

        /// <summary>
        /// Supplies the font when Font is not set.
        /// </summary>
        public Control Control { get; set; }

        public Font Font { get; set; }

        public int MaxWidth { get; set; }

        public int MaxHeight { get; set; }
    }
}
