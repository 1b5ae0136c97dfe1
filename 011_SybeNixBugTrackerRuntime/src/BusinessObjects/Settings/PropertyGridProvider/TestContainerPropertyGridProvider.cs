using BugTrackerApi.Common;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessObjects.Projects;
using SybeNix.Runtime.Code.Localization;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
	public class TestContainerPropertyGridProvider : BugTrackerPropertyGridProviderBase
	{
		public TestContainerPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
			: base(module, settings)
		{
		}

		/// <summary>
		/// Each get builds a new project provider and API, so the returned object is a snapshot.
		/// Assigning null stores project ID 0.
		/// </summary>
		[LocalizableDisplayName("SR_TestContainerBugTrackerProjectID_DisplayName", typeof(Properties.Resources))]
		[LocalizableDescription("SR_TestContainerBugTrackerProjectID_Description", typeof(Properties.Resources))]
		[LocalizableCategory("SR_General_Category", typeof(Properties.Resources))]
		public virtual ProjectIDInformation BugTrackerProjectID
		{
			get
			{
				ProjectPropertyGridProvider providerProject = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
				BugTrackerApi.Common.BugTrackerApi bta = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(providerProject));
				int projectID = ConvertHelper.ToInt32(Settings.DynamicSettings[SettingsKeyProjectID]);

				ProjectIDInformation result = new ProjectIDInformation()
				{
					BugTrackerApi = bta,
					ProjectID = projectID,
					ProjectPropertyGridProvider = providerProject,
				};
				return result;
			}
			set
			{
				Settings.DynamicSettings[SettingsKeyProjectID] = (value == null) ? 0 : value.ProjectID;
			}
		}

		/// <summary>
		/// The supported setting names come from the API built on dummy settings. The API built on
		/// realistic settings is what gets passed on to the result.
		/// </summary>
		[LocalizableDisplayName("SR_AdvancedSettings_DisplayName", typeof(Properties.Resources))]
		[LocalizableCategory("SR_General_Category", typeof(Properties.Resources))]
		[LocalizableDescription("SR_AdvancedSettings_Description", typeof(Properties.Resources))]
		public virtual AdvancedSettingsInformation BugTrackerAdvancedSettings
		{
			get
			{
				ProjectPropertyGridProvider providerProject = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
				BugTrackerApi.Common.BugTrackerApi bta = new BugTrackerApi.Common.BugTrackerApi(
					createDummyBtas(providerProject)
						);
				BugTrackerApi.Common.BugTrackerApi bta2 = new BugTrackerApi.Common.BugTrackerApi(
					tryToGetRealisticBtas(providerProject)
						);
				string[] advancedSettingsNames = bta.GetSupportedAdvancedSettingsNames();

				var result = new AdvancedSettingsInformation(providerProject, bta2, Module, advancedSettingsNames)
				{
					AdvancedSettings = DeserializeDictionary(Settings.DynamicSettings[SettingsKeyAdvancedSettings] as string)
				};
				return result;
			}
			set
			{
				Settings.DynamicSettings[SettingsKeyAdvancedSettings] = SerializeDictionary((value == null) ? null : value.AdvancedSettings);
			}
		}

		/// <summary>
		/// A new collection is parsed from the stored XML on every get. Edits persist only when the
		/// collection is assigned back, and assigning null clears the stored XML.
		/// </summary>
		[LocalizableDisplayName("SR_BugEnteringFieldInfos_DisplayName", typeof(Properties.Resources))]
		[LocalizableCategory("SR_General_Category", typeof(Properties.Resources))]
		[LocalizableDescription("SR_BugEnteringFieldInfos_Description", typeof(Properties.Resources))]
		public virtual ConfigureBugEnteringFieldInfoCollection BugEnteringFieldInfos
		{
			get
			{
				ProjectPropertyGridProvider providerProject = new ProjectPropertyGridProvider(Module, Settings.RootSettingsProvider);
				BugTrackerApi.Common.BugTrackerApi bta = new BugTrackerApi.Common.BugTrackerApi(createDummyBtas(providerProject));
				BugTrackerApi.Common.BugTrackerApi bta2 = new BugTrackerApi.Common.BugTrackerApi(tryToGetRealisticBtas(providerProject));
				string[] advancedSettingsNames = bta.GetSupportedAdvancedSettingsNames();
				object fieldInfos = Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos];
				var result = new ConfigureBugEnteringFieldInfoCollection(this, providerProject, bta2, Module, advancedSettingsNames, true);
				result.LoadFromXml(fieldInfos as string);
				return result;
			}
			set
			{
				Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos] = (value == null) ? null : value.SaveToXml();
			}
		}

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
