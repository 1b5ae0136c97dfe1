using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// The bug tracker settings of a user as the property grid edits them.
    /// </summary>
    public class UserPropertyGridProvider : BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.UserPropertyGridProvider
    {
        public UserPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }
    }
}
