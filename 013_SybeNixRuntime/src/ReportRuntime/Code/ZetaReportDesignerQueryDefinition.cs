namespace SybeNix.ReportRuntime.Code
{
    /// <summary>
    /// One query of a designed report: its SQL fills the data table of the same name.
    /// </summary>
    public class ZetaReportDesignerQueryDefinition
    {
        public string Name { get; set; }

        public string Query { get; set; }

        public void CopyFrom(ZetaReportDesignerQueryDefinition source)
        {
            Name = source.Name;
            Query = source.Query;
        }
    }
}
