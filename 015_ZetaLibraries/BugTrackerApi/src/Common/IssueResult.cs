namespace BugTrackerApi.Common
{
    public class IssueResult
    {
        public int IssueID { get; set; }

        /// <summary>
        /// The tracker's own textual key of the issue, where it has one.
        /// </summary>
        public string AlternativeIssueID { get; set; }
    }
}
