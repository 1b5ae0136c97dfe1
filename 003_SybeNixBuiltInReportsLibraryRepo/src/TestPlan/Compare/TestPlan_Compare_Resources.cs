/*
 * Looks up the localized texts of the test plan comparison report, one property per key, through a
 * resource manager created on first use; the settable Culture applies to every lookup, and null
 * means the current UI culture.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the test plan comparison report.
    /// </summary>
    public class TestPlan_Compare_Resources {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare.TestPlan_Compare_Resources", typeof(TestPlan_Compare_Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string TestRunN => ResourceManager.GetString("TestRunN", Culture);

        public static string ChangesSeriesLabel => ResourceManager.GetString("ChangesSeriesLabel", Culture);
    }
}
