/*
 * Gives typed, read-only access to the localized texts of the built-in reports. Each property
 * looks up one key in the embedded resource set named after this class. The ResourceManager is
 * created on first use and then reused. Every lookup passes the shared Culture, so setting Culture
 * once switches all texts at once; left null, the resource manager falls back to the current UI
 * culture of the calling thread.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the built-in reports.
    /// </summary>
    public class ReportResources {
        /// <summary>
        /// Created by the first read of ResourceManager and held for the rest of the process.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the full name of the embedded resource in this assembly; if it
        /// does not, the first property read throws MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("SybeNix.BuiltInReportsLibrary.Reports.ReportResources", typeof(ReportResources).Assembly));

        /// <summary>
        /// Null by default, and it applies to every property of this class, not to one report only.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property does a fresh lookup on every read, so a change of Culture shows on the
        /// next read; a key missing from the resources gives null.
        /// </summary>
        public static string TestPlan_Standard_Report => ResourceManager.GetString("TestPlan_Standard_Report", Culture);

        public static string TestPlan_Compare_Report => ResourceManager.GetString("TestPlan_Compare_Report", Culture);

        public static string TestRun_Standard_Report => ResourceManager.GetString("TestRun_Standard_Report", Culture);

        public static string TestUnit_Evaluate_Report => ResourceManager.GetString("TestUnit_Evaluate_Report", Culture);

        public static string TestUnit_ReviewState_Report => ResourceManager.GetString("TestUnit_ReviewState_Report", Culture);

        public static string Empty => ResourceManager.GetString("Empty", Culture);

        public static string None => ResourceManager.GetString("None", Culture);

        public static string HtmlCssReset => ResourceManager.GetString("HtmlCssReset", Culture);

        public static string ColDate => ResourceManager.GetString("ColDate", Culture);

        public static string ColDuration => ResourceManager.GetString("ColDuration", Culture);

        public static string ColPath => ResourceManager.GetString("ColPath", Culture);

        public static string ColEnvironment => ResourceManager.GetString("ColEnvironment", Culture);

        public static string ColDescription => ResourceManager.GetString("ColDescription", Culture);

        public static string ColResult => ResourceManager.GetString("ColResult", Culture);

        public static string ColBugTrackerId => ResourceManager.GetString("ColBugTrackerId", Culture);

        public static string ColTester => ResourceManager.GetString("ColTester", Culture);

        public static string ColTesterAlt => ResourceManager.GetString("ColTesterAlt", Culture);

        public static string ColTestCaseID => ResourceManager.GetString("ColTestCaseID", Culture);

        public static string ColTestCaseVariantID => ResourceManager.GetString("ColTestCaseVariantID", Culture);

        public static string ColTestCase => ResourceManager.GetString("ColTestCase", Culture);

        public static string ColTestCasePrerequisites => ResourceManager.GetString("ColTestCasePrerequisites", Culture);

        public static string ColTestCaseTestSteps => ResourceManager.GetString("ColTestCaseTestSteps", Culture);

        public static string ColTestCaseExpectedResults => ResourceManager.GetString("ColTestCaseExpectedResults", Culture);
    }
}
