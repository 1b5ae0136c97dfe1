namespace SybeNix.Runtime.Code.BusinessLogic.BugTracker
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An object that bug tracker issues can be filed for and linked to (a test case, a planned
    /// test case or its result, a requirement chapter); its bug tracker settings are looked up
    /// through its settings parents.
    /// </summary>
    public interface IBugTrackerAware : IDynamicSettingsProvider
    {
        int ID { get; }

        string TableName { get; }

        Project Project { get; }
    }
}
