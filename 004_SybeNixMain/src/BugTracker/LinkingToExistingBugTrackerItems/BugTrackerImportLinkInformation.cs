/*
 * Holds the input for linking issues that already exist in the bug tracker: a project ID, the
 * issues, and the object they link to.
 */
using BugTrackerApi.Common.Objects;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

namespace SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems
{
    public class BugTrackerImportLinkInformation
    {
        public int ZbtProjectID { get; set; }

        public ZbtIssue[] Issues { get; set; }

        public IBugTrackerAware BugTrackerAware { get; set; }
    }
}
