using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
    /// <summary>
    /// The bug tracker settings of a test case: it adds no properties of its own; the values are looked
    /// up through its settings parents.
    /// </summary>
    public class TestCasePropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public TestCasePropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base(module, settings) { }
    }
}
