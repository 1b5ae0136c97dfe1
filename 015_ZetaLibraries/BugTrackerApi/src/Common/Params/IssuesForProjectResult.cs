/*
 * Holds the issues returned for a project.
 */
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params
{
    public class IssuesForProjectResult
    {
        public ZbtIssue[] Issues { get; set; }
    }
}
