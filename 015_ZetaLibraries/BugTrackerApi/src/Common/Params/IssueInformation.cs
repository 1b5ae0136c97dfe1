namespace BugTrackerApi.Common.Params
{
    /// <summary>
    /// Selects one existing issue for BugTrackerApi.GetIssue.
    /// </summary>
    public class IssueInformation : ParamsBase
    {
        public string ProjectID { get; set; }
        public string IssueID { get; set; }
    }
}
