namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// How the quick grids of a style lay out their columns.
    /// </summary>
    public class QuickStyleAdvancedSettings
    {
        /// <summary>
        /// Whether the result columns stand left of the step columns in the grids of test results.
        /// </summary>
        public bool ResultColumnsComeFirst { get; set; }
    }
}
