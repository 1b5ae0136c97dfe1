using SybeNix.Main.Helper.Base;
using SybeNix.Main.Modules;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings
{
    /// <summary>
    /// The bug tracker settings of one element (project, container, plan, run, result, unit,
    /// user) in a property grid; each value is stored as it is edited.
    /// </summary>
    public partial class BugTrackerConnectConfigurationForm : ExtendedFormBase
    {
        public BugTrackerConnectConfigurationForm()
        {
            InitializeComponent();
        }

        public void Initialize(BugTrackerModule module, IDynamicSettingsProvider settings)
        {
            propertyGrid.SelectedObject = module.GetPropertyGridProvider(settings);
        }
    }
}
