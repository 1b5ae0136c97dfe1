using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
    /// <summary>
    /// The bug tracker settings of a requirement chapter: it adds no properties of its own; the values are looked
    /// up through its settings parents.
    /// </summary>
    public class ReqChapterPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public ReqChapterPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base(module, settings) { }
    }
}
