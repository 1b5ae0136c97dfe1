namespace SybeNix.Runtime.Code.BusinessLogic.BugTracker
{
    /// <summary>
    /// The bug tracker connection of a host, as the runtime hands it on; the program that has one
    /// derives its module from this.
    /// </summary>
    public abstract class BugTrackerModuleBase
    {
    }
}
