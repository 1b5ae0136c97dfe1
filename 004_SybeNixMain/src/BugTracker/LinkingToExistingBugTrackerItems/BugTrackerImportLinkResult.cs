/*
 * Holds how many issues a link operation linked.
 */
namespace SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems
{
    public class BugTrackerImportLinkResult
    {
        public int LinkedIssuesCount { get; set; }
    }
}
