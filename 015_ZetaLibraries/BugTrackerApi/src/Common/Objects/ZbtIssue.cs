/*
 * An issue as adapters hand it over: its IDs, type, state, texts, extra fields and attachments;
 * Fields starts as an empty array rather than null.
 */
namespace BugTrackerApi.Common.Objects
{
    public class ZbtIssue
    {
        public string IssueID { get; set; }
        public string AlternativeIssueID { get; set; }
        public string Type { get; set; }
        public string State { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// The tracker's fields of the issue beyond the ones above.
        /// </summary>
        public ZbtField[] Fields { get; set; } = new ZbtField[0];

        public Attachment[] Attachments { get; set; }

        /// <summary>
        /// Prefers AlternativeIssueID and falls back to IssueID when it is null or empty.
        /// </summary>
        public string GetIssueIDIntelligent()
        {
            return string.IsNullOrEmpty(AlternativeIssueID) ? IssueID : AlternativeIssueID;
        }

        public override string ToString()
        {
            // E.g. IssueID "17" with no alternative and summary "Crash" give "17: Crash".
            return GetIssueIDIntelligent() + ": " + Summary;
        }
    }
}
