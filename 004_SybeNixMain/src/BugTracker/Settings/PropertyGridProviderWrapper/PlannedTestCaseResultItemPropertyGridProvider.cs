using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// The bug tracker settings of a test result item as the property grid edits them.
    /// </summary>
    public class PlannedTestCaseResultItemPropertyGridProvider : BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.PlannedTestCaseResultItemPropertyGridProvider
    {
        public PlannedTestCaseResultItemPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }
    }
}
