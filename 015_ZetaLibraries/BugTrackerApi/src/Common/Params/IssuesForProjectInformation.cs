namespace BugTrackerApi.Common.Params
{
    /// <summary>
    /// Selects the issues of a project by IDs, a free or stored query or a search text, and
    /// optionally by issue type.
    /// </summary>
    public class IssuesForProjectInformation : ParamsBase
    {
        public int ProjectID { get; set; }
        public string[] IssueIDs { get; set; }
        public string ManualQuery { get; set; }
        public string StoredQuery { get; set; }
        public string IssueType { get; set; }
        public string SearchText { get; set; }
        public bool IncludeAttachments { get; set; }
    }
}
