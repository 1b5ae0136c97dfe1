using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params
{
    /// <summary>
    /// What the tracker offers for fetching issues of one project.
    /// </summary>
    public class CapabilitiesResult
    {
        public ZbtListItem[] IssueTypes { get; set; }
        public string IssueTypesLabel { get; set; }
        public ZbtListItem[] StoredQueries { get; set; }
        public bool CanGetIssuesByFreeQuery { get; set; }
        public bool CanGetIssuesByStoredQuery { get; set; }
        public bool CanGetIssuesByIDs { get; set; }
        public bool CanGetIssuesSearchString { get; set; }
    }
}
