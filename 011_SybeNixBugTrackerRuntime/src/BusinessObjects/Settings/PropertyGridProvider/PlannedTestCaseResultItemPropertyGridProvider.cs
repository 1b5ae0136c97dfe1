/*
 * Property grid provider for planned test case result items; it declares no properties of its own
 * and only hands the module and settings provider to the base class.
 */
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{ 
    public class PlannedTestCaseResultItemPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public PlannedTestCaseResultItemPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base (module, settings) { }

    }
}
