using System.ComponentModel;
using System.Drawing.Design;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// The bug tracker settings of a test unit as the property grid edits them: the values that the
    /// tracker or a form of their own gives are picked there.
    /// </summary>
    public class TestUnitPropertyGridProvider : BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.TestUnitPropertyGridProvider
    {
        public TestUnitPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }

        [Editor(typeof(ProjectIDEditor), typeof(UITypeEditor))]
        public override ProjectIDInformation BugTrackerProjectID
        {
            get => base.BugTrackerProjectID;
            set => base.BugTrackerProjectID = value;
        }

        [Editor(typeof(AdvancedSettingsEditor), typeof(UITypeEditor))]
        public override AdvancedSettingsInformation BugTrackerAdvancedSettings
        {
            get => base.BugTrackerAdvancedSettings;
            set => base.BugTrackerAdvancedSettings = value;
        }

        [Editor(typeof(BugEnteringFieldInfosEditor), typeof(UITypeEditor))]
        public override ConfigureBugEnteringFieldInfoCollection BugEnteringFieldInfos
        {
            get => base.BugEnteringFieldInfos;
            set => base.BugEnteringFieldInfos = value;
        }
    }
}
