/*
 * Exposes test unit settings in a property grid: a bug tracker project ID, advanced settings and
 * the field infos used when entering bugs. Each getter rebuilds its helpers. It creates a project
 * property grid provider over the root settings provider and one or two bug tracker APIs from that
 * provider's dummy and realistic settings. It then reads the stored value from DynamicSettings
 * into a new object. Setters write the value back under the matching settings key, storing 0 or
 * null when the grid passes null. The advanced-settings property follows the same steps as in
 * TestResultPropertyGridProvider.
 */
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using BugTrackerApi.Common;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.Properties;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{ 
    public class TestUnitPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public TestUnitPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base(module, settings) { }

        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_TestContainerBugTrackerProjectID_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_TestContainerBugTrackerProjectID_DisplayName", typeof(Resources))]

        public virtual ProjectIDInformation BugTrackerProjectID
        {
            get
            {
                // Built over the root settings provider, so the bug tracker connection details
                // come from the root level, not from this test unit.
                ProjectPropertyGridProvider pgp = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                var ppgp = pgp;
                // Only the realistic settings are used here, because this property needs no list
                // of supported setting names.
                BugTrackerApi.Common.BugTrackerApi pgpBta = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(ppgp));
                // The ID is kept as a raw object and converted to int on every read.
                var projId = ConvertHelper.ToInt32(Settings.DynamicSettings[SettingsKeyProjectID]);

                return new ProjectIDInformation
                {
                    BugTrackerApi = pgpBta,
                    ProjectID = projId,
                    ProjectPropertyGridProvider = ppgp
                };
            }
            set
            {
                // A null value stores 0 rather than removing the key, so a later read returns a
                // ProjectID of 0.
                Settings.DynamicSettings[SettingsKeyProjectID] = (null == value ? 0 : value.ProjectID);
            }
        }


        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_AdvancedSettings_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_AdvancedSettings_DisplayName", typeof(Resources))]

        public virtual AdvancedSettingsInformation BugTrackerAdvancedSettings
        {
            get
            {
                    // A new project provider and two APIs are created on every read: the dummy one
                    // supplies the names, the realistic one goes into the result.
                    ProjectPropertyGridProvider pgp = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                    var ppgp = pgp;
                    var btas = createDummyBtas(ppgp);
                    BugTrackerApi.Common.BugTrackerApi pgpBta = new BugTrackerApi.Common.BugTrackerApi(btas);
                    BugTrackerApi.Common.BugTrackerApi pgpBtaRealistic = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(ppgp));

                    var keys = pgpBta.GetSupportedAdvancedSettingsNames();

                    var ret = new AdvancedSettingsInformation(ppgp, pgpBtaRealistic, Module, keys);
                    // The "as string" cast turns a missing or non-string stored value into null
                    // before it reaches DeserializeDictionary.
                    ret.AdvancedSettings = DeserializeDictionary(Settings.DynamicSettings[SettingsKeyAdvancedSettings] as string);
                    
                return ret;
            }
            set
            {
                // Null is passed to SerializeDictionary as is, and its result replaces the stored
                // string.
                Settings.DynamicSettings[SettingsKeyAdvancedSettings] = SerializeDictionary(null == value ? null : value.AdvancedSettings);
            }
        }

        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_BugEnteringFieldInfos_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_BugEnteringFieldInfos_DisplayName", typeof(Resources))]

        public virtual ConfigureBugEnteringFieldInfoCollection BugEnteringFieldInfos
        {
            get
            {
                // The same helpers as the advanced-settings getter are built. The supported names
                // are passed to the collection alongside the realistic API.
                ProjectPropertyGridProvider pgp = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                var ppgp = pgp;
                var btas = createDummyBtas(ppgp);
                BugTrackerApi.Common.BugTrackerApi pgpBta = new BugTrackerApi.Common.BugTrackerApi(btas);
                BugTrackerApi.Common.BugTrackerApi pgpBtaRealistic = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(ppgp));

                var keys = pgpBta.GetSupportedAdvancedSettingsNames();


                var xml = Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos];
                // The collection receives this provider and isChildMode: true, together with the
                // project provider, the realistic API, the module and the supported setting names.
                var ret = new ConfigureBugEnteringFieldInfoCollection(this, ppgp, pgpBtaRealistic, Module, keys, isChildMode: true);
                // The stored value is expected to be an XML string; "as string" hands LoadFromXml
                // null if it is missing or of another type.
                ret.LoadFromXml(xml as string);

                return ret;
            }
            set
            {
                
                // The collection's SaveToXml output replaces the stored XML, and a null value
                // stores null under the key.
                Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos] = (null == value ? null : value.SaveToXml());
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
