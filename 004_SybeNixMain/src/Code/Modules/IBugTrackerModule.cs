using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.Code.Modules
{
    /// <summary>
    /// Extends IBugTrackerModuleBase with the per-scope configuration step; IsConfigurable should
    /// be checked before Configure is offered.
    /// </summary>
    public interface IBugTrackerModule
            : IBugTrackerModuleBase
    {
        /// <summary>
        /// Determines, if the module can be configured in the specified <paramref name="scopeElement"/>.
        /// </summary>
        bool IsConfigurable(object scopeElement);

        /// <summary>
        /// Allows configuring the module in the specified project element.
        /// </summary>
        void Configure(IWin32Window owner, IDynamicSettingsProvider sp);
    }
}
