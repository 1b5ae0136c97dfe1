/*
 * Adds to the base bug tracker module a check of whether a scope element is configurable, and a
 * configuration call taking an owner window and settings provider.
 */
using System.Windows.Forms;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.Modules
{
    public interface IBugTrackerModule : IBugTrackerModuleBase
    {
        bool IsConfigurable(object scopeElement);

        void Configure(IWin32Window owner, IDynamicSettingsProvider sp);
    }
}
