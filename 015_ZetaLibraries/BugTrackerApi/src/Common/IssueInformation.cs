using System.Collections.Generic;

namespace BugTrackerApi.Common
{
    /// <summary>
    /// A new issue to file with BugTrackerApi.AddIssue.
    /// </summary>
    public class IssueInformation
    {
        public int ProjectID { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
        public Attachment[] Attachments { get; set; }
    }
}
