/*
 * Three data shapes for the test plan report, each a string Value1 paired with an untyped Value2;
 * the _Chart and _Table suffixes separate otherwise identical shapes.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    public sealed class TestPlan_Standard_ReportDataModel
    {
        public string Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public sealed class TestPlan_Standard_ReportDataModel_Chart
    {
        public string Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public sealed class TestPlan_Standard_ReportDataModel_Table
    {
        public string Value1 { get; set; }
        public object Value2 { get; set; }
    }
}
