/*
 * Contract for a control that shows several bug tracker items and is set up from an
 * IBugTrackerAware object.
 */
#region

using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

#endregion

namespace SybeNix.BugTrackerRuntime
{
    public interface IMultipleBugTrackerItemControl
    {
        BugTrackerItemCollection Items { get; set; }

        void Initialize(IBugTrackerAware bugTrackerAware);
    }
}
