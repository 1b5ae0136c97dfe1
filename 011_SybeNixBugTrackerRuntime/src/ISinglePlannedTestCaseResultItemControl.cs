/*
 * Contract for a control bound to one IBugTrackerAware object, with a tracker ID and an auto-add
 * flag.
 */
#region

using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

#endregion

namespace SybeNix.BugTrackerRuntime
{
    public interface ISinglePlannedTestCaseResultItemControl
    {
        bool WantAutomaticallyAddToBugTracker { get; set; }

        int BugTrackerID { get; set; }

        void Initialize(IBugTrackerAware ptcri);
    }
}
