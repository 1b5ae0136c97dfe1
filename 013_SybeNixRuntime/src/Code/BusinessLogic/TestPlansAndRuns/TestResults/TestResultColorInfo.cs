namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System.Drawing;

    /// <summary>
    /// One colour of a test result, stored as an HTML colour ("#RRGGBB").
    /// </summary>
    public class TestResultColorInfo
    {
        public TestResultColorInfo(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        /// <summary>
        /// Whether a colour is set, neither none nor transparent.
        /// </summary>
        public bool IsColorDefined => !Color.IsEmpty && Color.A > 0;

        public string ColorHtml
        {
            get { return ColorTranslator.ToHtml(NormalizedColor); }
            set { Color = string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The colour without transparency and as plain RGB, black where none is set.
        /// </summary>
        public Color NormalizedColor => Color.IsEmpty ? Color.Black : Color.FromArgb(255, Color.R, Color.G, Color.B);
    }
}
