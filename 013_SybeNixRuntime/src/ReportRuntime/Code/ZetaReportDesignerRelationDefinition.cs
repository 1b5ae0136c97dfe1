namespace SybeNix.ReportRuntime.Code
{
    /// <summary>
    /// A master-detail relation between two queries of a designed report, by one column of each.
    /// </summary>
    public class ZetaReportDesignerRelationDefinition
    {
        public string Name { get; set; }

        public string ParentQueryName { get; set; }

        public string ParentColumnName { get; set; }

        public string ChildQueryName { get; set; }

        public string ChildColumnName { get; set; }

        public void CopyFrom(ZetaReportDesignerRelationDefinition source)
        {
            Name = source.Name;
            ParentQueryName = source.ParentQueryName;
            ParentColumnName = source.ParentColumnName;
            ChildQueryName = source.ChildQueryName;
            ChildColumnName = source.ChildColumnName;
        }
    }
}
