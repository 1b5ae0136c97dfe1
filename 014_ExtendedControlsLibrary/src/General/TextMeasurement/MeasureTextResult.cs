/*
 * Holds the size that TextMeasuringController.MeasureText returns, already capped at MaxWidth and
 * MaxHeight.
 */
using System.Drawing;

namespace ExtendedControlsLibrary.General.TextMeasurement
{
    public class MeasureTextResult
    {
        public Size Size { get; set; }
    }
}
