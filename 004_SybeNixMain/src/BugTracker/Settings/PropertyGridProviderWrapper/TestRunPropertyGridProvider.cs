using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// The bug tracker settings of a test run as the property grid edits them.
    /// </summary>
    public class TestRunPropertyGridProvider : BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.TestRunPropertyGridProvider
    {
        public TestRunPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }
    }
}
