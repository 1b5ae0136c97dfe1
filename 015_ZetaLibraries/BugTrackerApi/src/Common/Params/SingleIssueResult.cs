/*
 * Holds the single issue returned for a lookup.
 */
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params
{
    public class SingleIssueResult
    {
        public ZbtIssue Issue { get; set; }
    }
}
