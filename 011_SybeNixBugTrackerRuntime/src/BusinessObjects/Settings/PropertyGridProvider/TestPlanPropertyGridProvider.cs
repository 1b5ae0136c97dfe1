using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessObjects.Projects;
using SybeNix.Runtime.Code.Localization;
using SybeNix.BugTrackerRuntime.Properties;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
    /// <summary>
    /// This class provides property and behavior information for test plan properties grid 
    /// </summary>
    public class TestPlanPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        #region Construction
        /// <summary>
        /// Constructs the provider
        /// </summary>
        /// <param name="module">The underlying module</param>
        /// <param name="settings">The settings information from the underlying test plan settings manager.</param>
        public TestPlanPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }
        #endregion

        #region Public Property Attributes
        /// <summary>
        /// Gets or sets the project ID where to store bugs of this project
        /// </summary>
        [LocalizableCategory("SR_General_Category", typeof(Resources))]
        [LocalizableDisplayName("SR_TestPlanBugTrackerProjectID_DisplayName", typeof(Resources))]
        [LocalizableDescription("SR_TestPlanBugTrackerProjectID_Description", typeof(Resources))]
        public virtual ProjectIDInformation BugTrackerProjectID
        {
            get 
            {
                // A new project provider is built from the root settings on every read and nothing
                // is cached, so each getter reflects the root settings as they are at that moment.
                ProjectPropertyGridProvider projectPropertyGridProvider = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                BugTrackerApi.Common.BugTrackerApi api = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(projectPropertyGridProvider));
                // The stored project ID is converted with ConvertHelper rather than cast, because
                // the settings dictionary holds plain objects.
                int projectID = ConvertHelper.ToInt32(Settings.DynamicSettings[SettingsKeyProjectID]);
                return new ProjectIDInformation() 
                { 
                    BugTrackerApi = api,
                    ProjectID = projectID,
                    ProjectPropertyGridProvider = projectPropertyGridProvider
                }; 
            }
            set 
            {
                // Clearing the value stores 0, not null, so the getter always has something to
                // convert.
                Settings.DynamicSettings[SettingsKeyProjectID] = (value == null ? 0 : value.ProjectID);
            }
        }

        /// <summary>
        /// Gets or sets the advanced settings
        /// </summary>
        [LocalizableCategory("SR_General_Category", typeof(Resources))]
        [LocalizableDisplayName("SR_AdvancedSettings_DisplayName", typeof(Resources))]
        [LocalizableDescription("SR_AdvancedSettings_Description", typeof(Resources))]
        public virtual AdvancedSettingsInformation BugTrackerAdvancedSettings 
        {
            get 
            {
                ProjectPropertyGridProvider projectPropertyGridProvider = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                BugTrackerApi.Common.BugTrackerApi apiWithDummyBtas = new BugTrackerApi.Common.BugTrackerApi(createDummyBtas(projectPropertyGridProvider));
                BugTrackerApi.Common.BugTrackerApi apiToTry = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(projectPropertyGridProvider));
                // The supported names are taken from the API built on dummy settings; apiToTry is
                // only handed to the information object.
                string[] supportedAdvancedSettingsNames = apiWithDummyBtas.GetSupportedAdvancedSettingsNames();

                AdvancedSettingsInformation advancedSettingsInformation = new AdvancedSettingsInformation(
                    projectPropertyGridProvider, apiToTry, Module, supportedAdvancedSettingsNames);

                // A stored value that is missing or not a string reaches DeserializeDictionary as
                // null.
                advancedSettingsInformation.AdvancedSettings = DeserializeDictionary(Settings.DynamicSettings[SettingsKeyAdvancedSettings] as string);

                return advancedSettingsInformation;
            }
            set 
            {
                // A null value passes null to SerializeDictionary instead of an empty dictionary.
                Settings.DynamicSettings[SettingsKeyAdvancedSettings] = SerializeDictionary(value == null ? null : value.AdvancedSettings);
            }
        }

        /// <summary>
        /// Gets or sets the field information collection
        /// </summary>
        [LocalizableCategory("SR_General_Category", typeof(Resources))]
        [LocalizableDisplayName("SR_BugEnteringFieldInfos_DisplayName", typeof(Resources))]
        [LocalizableDescription("SR_BugEnteringFieldInfos_Description", typeof(Resources))]
        public virtual ConfigureBugEnteringFieldInfoCollection BugEnteringFieldInfos
        {
            get 
            {
                ProjectPropertyGridProvider projectPropertyGridProvider = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
                BugTrackerApi.Common.BugTrackerApi apiWithDummyBtas = new BugTrackerApi.Common.BugTrackerApi(createDummyBtas(projectPropertyGridProvider));
                BugTrackerApi.Common.BugTrackerApi apiToTry = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(projectPropertyGridProvider));
                string[] supportedAdvancedSettingsNames = apiWithDummyBtas.GetSupportedAdvancedSettingsNames();

                // The raw stored value is read before the collection is built, and the collection
                // is then filled from it.
                object tmpObject = Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos];
                ConfigureBugEnteringFieldInfoCollection collection = new ConfigureBugEnteringFieldInfoCollection(
                    this, projectPropertyGridProvider, apiToTry, Module, supportedAdvancedSettingsNames, true);
                // If the stored value is missing or not a string, LoadFromXml is given null.
                collection.LoadFromXml(tmpObject as string);
                return collection;
            }
            set 
            {
                // Clearing the collection stores null, which the getter turns into a null argument
                // for LoadFromXml.
                Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos] = (value == null ? null : value.SaveToXml());
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// These wrappers pass straight through to the project provider and add no logic of their
        /// own.
        /// </summary>
        private static BugTrackerApi.Common.BugTrackerApiSettings createDummyBtas(ProjectPropertyGridProvider ppgp) 
        {
            return ppgp.CreateDummyBtas();
        }

        private static BugTrackerApi.Common.BugTrackerApiSettings tryToGetRealisticBtas(ProjectPropertyGridProvider ppgp) 
        {
            return ppgp.TryToGetRealisticBtas();
        }
        #endregion
    }
}
