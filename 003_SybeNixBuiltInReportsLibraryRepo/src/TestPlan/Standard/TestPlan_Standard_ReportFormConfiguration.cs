/*
 * Defines the keys under which the test plan report's form settings are stored, plus the settings
 * classes that are serialized as JSON under those keys. The sorting control uses
 * FormConfigSortColumn both in the report parameter dictionary and in persistent storage.
 */
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    /// <summary>
    /// Each key embeds the class name, which keeps it distinct from keys of other reports sharing
    /// the same storage.
    /// </summary>
    internal static class TestPlan_Standard_ReportKnownDicKeys
    {
        public static readonly string FormConfigTestResults = "TestPlan_Standard_ReportKnownDicKeys.FormConfigTestResults";
        public static readonly string FormConfigDetailColumns = "TestPlan_Standard_ReportKnownDicKeys.FormConfigDetailColumns";
        public static readonly string FormConfigSortColumn = "TestPlan_Standard_ReportKnownDicKeys.FormConfigSortColumn";
        public static readonly string FormConfigFilter = "TestPlan_Standard_ReportKnownDicKeys.FormConfigFilter";
    }

    internal sealed class TestPlan_Standard_ReportFormConfigTestResults
    {
        public List<int> TestResultIDsToShowInReport { get; set; }
        public bool ShowEmpty { get; set; }
    }

    internal sealed class TestPlan_Standard_ReportFormConfigDetailColumns
    {
        public List<string> DetailColumnsToShowInReport { get; set; }
        public bool HideRowsWithNoValues { get; set; }
    }

    internal sealed class TestPlan_Standard_ReportFormConfigSortColumn
    {
        /// <summary>
        /// Holds a ColumnName, not a display title; null means no sort column was chosen.
        /// </summary>
        public string DetailColumnToSortByInReport { get; set; }
        /// <summary>
        /// Defaults to false, so ascending order, when absent from the JSON.
        /// </summary>
        public bool Descending { get; set; }
    }

    internal sealed class TestPlan_Standard_ReportFormConfigFilter
    {
        public string FilterString { get; set; }
    }
}
