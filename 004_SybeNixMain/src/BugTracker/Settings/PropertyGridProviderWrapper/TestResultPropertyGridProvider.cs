using System.ComponentModel;
using System.Drawing.Design;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// The bug tracker settings of a test result as the property grid edits them: the values that the
    /// tracker or a form of their own gives are picked there.
    /// </summary>
    public class TestResultPropertyGridProvider : BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.TestResultPropertyGridProvider
    {
        public TestResultPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }

        [Editor(typeof(AdvancedSettingsEditor), typeof(UITypeEditor))]
        public override AdvancedSettingsInformation BugTrackerAdvancedSettings
        {
            get => base.BugTrackerAdvancedSettings;
            set => base.BugTrackerAdvancedSettings = value;
        }
    }
}
