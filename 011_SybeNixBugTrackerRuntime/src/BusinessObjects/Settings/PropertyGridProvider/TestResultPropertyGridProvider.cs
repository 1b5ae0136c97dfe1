/*
 * Exposes test result settings in a property grid, keeping each value in the settings provider's
 * DynamicSettings. The boolean flag is converted on read and stored as is on write. The
 * advanced-settings property builds new helper objects on every get. It creates a project property
 * grid provider over the root settings and a bug tracker API from its dummy settings, which
 * supplies the supported setting names. A second API built from the realistic settings goes into
 * the returned object. Stored values are deserialized from one string on get and serialized back
 * on set.
 */
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Localization;
using SybeNix.BugTrackerRuntime.Properties;
using Ralvenor.VoyagerLibrary;
using System.ComponentModel;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using BugTrackerApi.Common;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{ 
    public class TestResultPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public TestResultPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base(module, settings) { }

        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [LocalizableCategory("SR_General_Category", typeof(Resources))]
        [LocalizableDescription("SR_IsAddToBugTrackingCheckBoxCheckedByDefault_Description", typeof(Resources))]
        [DefaultValue(false)]
        [LocalizableDisplayName("SR_IsAddToBugTrackingCheckBoxCheckedByDefault_DisplayName", typeof(Resources))]
        public bool IsAddToBugTrackingCheckBoxCheckedByDefault
        {
            // The stored object goes through ConvertHelper.ToBoolean on each read, while the
            // setter writes the bool unchanged.
            get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["BugTracker-IsAddToBugTrackingCheckBoxCheckedByDefault"]); }
            set { Settings.DynamicSettings["BugTracker-IsAddToBugTrackingCheckBoxCheckedByDefault"] = value; }
        }



        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_AdvancedSettings_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_AdvancedSettings_DisplayName", typeof(Resources))]

        public virtual AdvancedSettingsInformation BugTrackerAdvancedSettings
        {
            get
            {
                // The project provider is built over the root settings provider rather than this
                // object's own settings, so the bug tracker configuration comes from the root
                // level.
                ProjectPropertyGridProvider pgp = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                var ppgp = pgp;
                var btas = createDummyBtas(ppgp);
                BugTrackerApi.Common.BugTrackerApi pgpBta = new BugTrackerApi.Common.BugTrackerApi(btas);
                BugTrackerApi.Common.BugTrackerApi pgpBtaRealistic = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(ppgp));

                // Setting names come from the API built on dummy settings, while the returned
                // object is given the API built on realistic settings.
                var keys = pgpBta.GetSupportedAdvancedSettingsNames();

                var ret = new AdvancedSettingsInformation(ppgp, pgpBtaRealistic, Module, keys);
                // The "as string" cast yields null when the stored object is missing or not a
                // string, and that null is what DeserializeDictionary receives.
                ret.AdvancedSettings
                    = DeserializeDictionary(Settings.DynamicSettings[SettingsKeyAdvancedSettings] as string);

                return ret;
            }
            set
            {
                // A null value passes null to SerializeDictionary and stores whatever it returns,
                // overwriting the previous string.
                Settings.DynamicSettings[SettingsKeyAdvancedSettings]
                    = SerializeDictionary(null == value ? null : value.AdvancedSettings);
            }
        }

        /// <summary>
        /// Both helpers only delegate to the project provider passed in, which keeps them static.
        /// </summary>
        private static BugTrackerApiSettings createDummyBtas(ProjectPropertyGridProvider ppgp)
        {
            return ppgp.CreateDummyBtas();
        }

        private static BugTrackerApiSettings tryToGetRealisticBtas(ProjectPropertyGridProvider ppgp)
        {
            return ppgp.TryToGetRealisticBtas();
        }
    }

    
}
