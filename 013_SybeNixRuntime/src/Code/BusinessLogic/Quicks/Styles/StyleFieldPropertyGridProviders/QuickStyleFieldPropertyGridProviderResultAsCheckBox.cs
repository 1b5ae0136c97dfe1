namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders
{
    /// <summary>
    /// An expected result shown as a check box: the names of the test results that a checked,
    /// an unchecked and an empty box give.
    /// </summary>
    public class QuickStyleFieldPropertyGridProviderResultAsCheckBox : QuickStyleFieldPropertyGridProviderBase
    {
        public string CheckedTestResult { get; set; } = "Passed";

        public string UncheckedTestResult { get; set; } = "Failed";

        public string IndeterminateTestResult { get; set; }
    }
}
