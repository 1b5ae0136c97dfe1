using System;
using System.ComponentModel;
using Ralvenor.VoyagerLibrary.Tools;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Runtime.Code.Helper;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
    /// <summary>
    /// Provides PropertyGrid Settings for Project
    /// </summary>
    public class ProjectPropertyGridProvider
        : BugTrackerPropertyGridProviderBase
    {
        /// <summary>
        /// Creates a new Instance
        /// </summary>
        /// <param name="module"></param>
        /// <param name="settings"></param>
        public
            ProjectPropertyGridProvider(IBugTrackerModuleBase module,
                                               IDynamicSettingsProvider settings)
            : base(module, settings)
        {
        }

        #region Additional Settings

        #region Common settings

        /// <summary>
        /// If set to true it will be possible to enter a bug
        /// for errors (ScriptError, TestError and TestError tests)
        /// by filling a Bug.
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerUseFormToEnterBug_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerUseFormToEnterBug_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool BugTrackerUseFormToEnterBug
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings["BugTracker-UseFormToEnterBug"]);
            }
            set
            {
                // The key string is what is stored per project. Renaming it leaves values saved
                // under the old key unread, and the same holds for every key in this class.
                Settings.DynamicSettings["BugTracker-UseFormToEnterBug"] = value;
            }
        }

        /// <summary>
        /// If set to true the attachments of the element are sent with a new issue or note also
        /// when no bug entering form is shown.
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool BugTrackerUploadAttachmentsWithoutBugEnterForm
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings["BugTracker-UploadAttachmentsWithoutBugEnterForm"]);
            }
            set
            {
                Settings.DynamicSettings["BugTracker-UploadAttachmentsWithoutBugEnterForm"] = value;
            }
        }

        /// <summary>
        /// Whether the tracker can be reached: it is switched on and has a web service address.
        /// </summary>
        [Browsable(false)]
        public bool IsUsable => BugTrackerIsActive && !string.IsNullOrEmpty(BugTrackerWebServiceUrl);

        /// <summary>
        /// The connection as a reader sees it: tracker type, web service and start page addresses,
        /// user name and tracker project, one per line.
        /// </summary>
        public string GetUserFriendlyConfigurationSummary()
        {
            return string.Format(Properties.Resources.ProjectPropertyGridProvider_GetUserFriendlyConfigurationSummary,
                StringHelper.GetEnumDescription(BugtrackerType), BugTrackerWebServiceUrl, BugTrackerRootUrl,
                LookupBugTrackerUserName(), LookupBugTrackerProjectID());
        }

        /// <summary>
        /// A tracker client with the current user's (else the project's) credentials and the
        /// module's web proxy.
        /// </summary>
        [Browsable(false)]
        public BugTrackerApi.Common.BugTrackerApi BugTrackerApi
        {
            get
            {
                var module = (BugTrackerModuleBase)Module;
                return module.getGeneralBugTrackerApi(null, module.WebProxy);
            }
        }

        /// <summary>
        /// If set to true it is possible to use the <see cref="BugTracker"/>.
        /// If set to false it won't be possible to activate
        /// "ownage" settings per Project.
        /// Which means that some other Project could still use this Tracker.
        /// But this Project won't.
        /// </summary>
        [LocalizableCategory("SR_General_Category",
             typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerIsActive_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerIsActive_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool BugTrackerIsActive
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings["BugTracker-IsActive"]);
            }
            set
            {
                Settings.DynamicSettings["BugTracker-IsActive"] = value;
            }
        }

        /// <summary>
        /// Option to use the logged on user's login name as AuthorName
        /// </summary>
        [LocalizableCategory("SR_General_Category",
             typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_UseTheUserLoginNameAsAuthorName_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_UseTheUserLoginNameAsAuthorName_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool UseUserLoginNameAsAuthorName
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings[SettingsKeyUseUserLoginNameAsAuthorName]);
            }
            set
            {
                Settings.DynamicSettings[SettingsKeyUseUserLoginNameAsAuthorName] = value;
            }
        }

        /// <summary>
        /// Option to use the logged on user's login name as UserName
        /// </summary>
        [LocalizableCategory("SR_General_Category",
             typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_UseTheUserLoginNameAsUserName_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_UseTheUserLoginNameAsUserName_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool UseUserLoginNameAsUserName
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings[SettingsKeyUseUserLoginNameAsUserName]);
            }
            set
            {
                Settings.DynamicSettings[SettingsKeyUseUserLoginNameAsUserName] = value;
            }
        }

        /// <summary>
        /// The bug tracker type
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugtrackerType_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugtrackerType_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(EnumDescriptionConverter))]
        [DefaultValue(BugTrackerType.Generic)]
        public BugTrackerType BugtrackerType
        {
            get
            {
                // The type is stored as a number. A missing or unconvertible value falls back to 0
                // before the cast to BugTrackerType.
                return (BugTrackerType)ConvertHelper.ToInt32(
                    Settings.DynamicSettings["BugTracker-BugtrackerType"], 0);
            }
            set
            {
                // Because the number is stored and not the name, renumbering BugTrackerType
                // changes what existing projects read back.
                Settings.DynamicSettings["BugTracker-BugtrackerType"] = (int)value;
            }
        }

        /// <summary>
        /// The <see cref="ProjectID"/> Information (short name of the Project)
        /// which is currently configured as ProjectID for the Tracker.
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_ProjectBugTrackerProjectID_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_ProjectBugTrackerProjectID_Description",
            typeof(Properties.Resources))]
        public virtual ProjectIDInformation BugTrackerProjectID
        {
            // Every read builds a new API wrapper from the values stored at that moment, so a
            // changed address, login or tracker type applies on the next read.
            get
            {
                BugTrackerApi.Common.BugTrackerApi btas
                    = new BugTrackerApi.Common.BugTrackerApi(TryToGetRealisticBtas());

                int projectId = ConvertHelper.ToInt32(
                    Settings.DynamicSettings[SettingsKeyProjectID]);

                return new ProjectIDInformation()
                {
                    BugTrackerApi = btas,
                    ProjectID = projectId,
                    ProjectPropertyGridProvider = this
                };
            }
            set
            {
                // A null value stores 0 instead of removing the key.
                Settings.DynamicSettings[SettingsKeyProjectID] =
                    value == null ? 0 : value.ProjectID;
            }
        }

        /// <summary>
        /// If set to true it will be possible to enter multiple bugs
        /// per Result.
        /// If set to false it will be possible to enter only one bug
        /// per Result.
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_AllowMultipleBugsPerTestCase_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_AllowMultipleBugsPerTestCase_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool AllowMultipleBugsPerTestCase
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings["BugTracker-AllowMultipleBugsPerTestCase"]);
            }
            set
            {
                Settings.DynamicSettings["BugTracker-AllowMultipleBugsPerTestCase"] = value;
            }
        }

        /// <summary>
        /// Settings for enabling the import of bugs from a bug tracker
        /// </summary>
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_EnableImportFromBugTracker_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_EnableImportFromBugTracker_Description",
            typeof(Properties.Resources))]
        [TypeConverter(typeof(BooleanLocalizedConverter))]
        [DefaultValue(false)]
        public bool EnableImportFromBugTracker
        {
            get
            {
                return ConvertHelper.ToBoolean(
                    Settings.DynamicSettings["BugTracker-EnableImportFromBugTracker"]);
            }
            set
            {
                Settings.DynamicSettings["BugTracker-EnableImportFromBugTracker"] = value;
            }
        }
        #endregion

        #region WebService settings

        /// <summary>
        /// The Address for the Bug Tracker DB
        /// </summary>
        [LocalizableCategory("SR_URLs_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerRootUrl_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerRootUrl_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        public string BugTrackerRootUrl
        {
            get
            {
                // "as string" gives null when the key is missing or holds a non-string, so callers
                // can get null even though DefaultValue is "".
                return Settings.DynamicSettings["BugTracker-RootUrl"] as string;
            }
            set
            {
                Settings.DynamicSettings["BugTracker-RootUrl"] = value;
            }
        }

        ///<summary>
        /// The Address for the Bug Tracker WebService.
        /// Must be reachable from within the test nodes.
        /// </summary>
        [LocalizableCategory("SR_WebService_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerWebServiceUrl_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerWebServiceUrl_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        public string BugTrackerWebServiceUrl
        {
            get
            {
                return Settings.DynamicSettings["BugTracker-WebServiceUrl"] as string;
            }
            set
            {
                Settings.DynamicSettings["BugTracker-WebServiceUrl"] = value;
            }
        }

        /// <summary>
        /// The URL for linking Tickets. There must be a %1 included somewhere
        /// which will be replaced with the bugid, to make it possible to
        /// manually enter the bugid into the UI and then opening the
        /// bug with the help of this link.
        /// Could of course also be used with the automatically created Link
        /// with the help of <see cref="BugNameOrUrl"/>.
        /// </summary>
        [LocalizableCategory("SR_URLs_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerRawTicketUrl_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerRawTicketUrl_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        public string BugTrackerRawTicketUrl
        {
            get
            {
                return Settings.DynamicSettings["BugTracker-RawTicketUrl"] as string;
            }
            set
            {
                Settings.DynamicSettings["BugTracker-RawTicketUrl"] = value;
            }
        }

        /// <summary>
        /// The URL for linking a Project. A %1 will be replaced with the ProjectID
        /// of the Bug Tracker.
        /// </summary>
        [LocalizableCategory("SR_URLs_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerRawProjectUrl_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerRawProjectUrl_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        public string BugTrackerRawProjectUrl
        {
            get
            {
                return Settings.DynamicSettings["BugTracker-RawProjectUrl"] as string;
            }
            set
            {
                Settings.DynamicSettings["BugTracker-RawProjectUrl"] = value;
            }
        }

        /// <summary>
        /// Username to use for Bug Tracker WebService
        /// </summary>
        [LocalizableCategory("SR_WebService_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerUserName_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerUserName_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        public string BugTrackerUserName
        {
            get
            {
                return Settings.DynamicSettings[SettingsKeyUserName] as string;
            }
            set
            {
                Settings.DynamicSettings[SettingsKeyUserName] = value;
            }

        }

        /// <summary>
        /// Password for Bug Tracker WebService
        /// </summary>
        [LocalizableCategory("SR_WebService_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerPassword_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerPassword_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        [PasswordPropertyText(true)]
        public string BugTrackerPassword
        {
            get
            {
                // The stored value is the encrypted form. This getter returns it decrypted, and
                // the setter encrypts on every write, so this class only ever writes the encrypted
                // form.
                return PasswordHelper.SafeDecryptPassword(
                    Settings.DynamicSettings[SettingsKeyPassword] as string);
            }
            set
            {
                Settings.DynamicSettings[SettingsKeyPassword] =
                    CryptoHelper.Encrypt(value);
            }
        }

        /// <summary>
        /// Security Token for Bug Tracker
        /// </summary>
        [LocalizableCategory("SR_WebService_Category",
            typeof(Properties.Resources))]
        [LocalizableDisplayName("SR_BugTrackerSecurityToken_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugTrackerSecurityToken_Description",
            typeof(Properties.Resources))]
        [DefaultValue("")]
        [PasswordPropertyText(true)]
        public string BugTrackerSecurityToken
        {
            get
            {
                // Same scheme as BugTrackerPassword, under its own key.
                return PasswordHelper.SafeDecryptPassword(
                    Settings.DynamicSettings["BugTracker-BugTrackerSecurityToken"] as string);
            }
            set
            {
                Settings.DynamicSettings["BugTracker-BugTrackerSecurityToken"] =
                    CryptoHelper.Encrypt(value);
            }
        }
        #endregion

        #region Advanced settings

        /// <summary>
        /// Additional settings for Bug Tracker
        /// </summary>
        [LocalizableDisplayName("SR_AdvancedSettings_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_AdvancedSettings_Description",
            typeof(Properties.Resources))]
        public virtual AdvancedSettingsInformation BugTrackerAdvancedSettings
        {
            get
            {
                BugTrackerApi.Common.BugTrackerApi dummyBtas
                    = new BugTrackerApi.Common.BugTrackerApi(CreateDummyBtas());

                BugTrackerApi.Common.BugTrackerApi realBtas
                    = new BugTrackerApi.Common.BugTrackerApi(TryToGetRealisticBtas());

                // The supported names come from the placeholder API, so the list follows only the
                // tracker type and service address and needs no working login. The realistic API
                // is passed to the result as well.
                string[] supportedSettingsNames
                    = dummyBtas.GetSupportedAdvancedSettingsNames();

                AdvancedSettingsInformation result
                    = new AdvancedSettingsInformation(this, realBtas, Module,
                    supportedSettingsNames);

                // Every read deserializes storage into a new object, so edits to the returned
                // object are stored only when it is assigned back through the setter.
                result.AdvancedSettings =
                    DeserializeDictionary(
                    Settings.DynamicSettings[SettingsKeyAdvancedSettings] as string);

                return result;
            }
            set
            {
                // A null value passes null to SerializeDictionary, and the result is written under
                // the same key.
                Settings.DynamicSettings[SettingsKeyAdvancedSettings] =
                    SerializeDictionary(value == null ?
                    null : value.AdvancedSettings);
            }
        }

        /// <summary>
        /// General Information about the Bug Tracker Settings
        /// </summary>
        [LocalizableDisplayName("SR_Information_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_Information_Description",
            typeof(Properties.Resources))]
        public virtual AdvancedSettingsDescription BugTrackerInformation
        {
            get
            {
                BugTrackerApi.Common.BugTrackerApi dummyBtas
                    = new BugTrackerApi.Common.BugTrackerApi(CreateDummyBtas());

                string s = dummyBtas.GetAdvancedSettingValuesDescription();

                // A null or empty description from the API is replaced by the localized "no
                // additional information" text, so the grid never shows a blank entry here.
                return new AdvancedSettingsDescription(Module,
                                                        string.IsNullOrEmpty(s)
                                                            ? Properties.Resources.ProjectPropertyGridProvider_BugTrackerInformation__No_additional_information_available_
                                                            : s);
            }
        }

        /// <summary>
        /// Settings for per-node Bug Entering fields. Every BugEnteringField will
        /// be automatically created for EVERY testnode when executing tests(TestRuns).
        /// Use it for adding common attributes what you want from the BugTracker
        /// system to be regarded. For example GUI Editor Version and
        /// Major Version etc.
        /// </summary>
        [LocalizableDisplayName("SR_BugEnteringFieldInfos_DisplayName",
            typeof(Properties.Resources))]
        [LocalizableCategory("SR_General_Category",
            typeof(Properties.Resources))]
        [LocalizableDescription("SR_BugEnteringFieldInfos_Description",
            typeof(Properties.Resources))]
        public virtual ConfigureBugEnteringFieldInfoCollection
            BugEnteringFieldInfos
        {
            get
            {
                BugTrackerApi.Common.BugTrackerApi dummyBtas
                    = new BugTrackerApi.Common.BugTrackerApi(CreateDummyBtas());

                BugTrackerApi.Common.BugTrackerApi realBtas
                    = new BugTrackerApi.Common.BugTrackerApi(TryToGetRealisticBtas());
                
                // As in BugTrackerAdvancedSettings, the names come from the placeholder API while
                // the realistic API goes to the collection.
                string[] supportedSettingsNames
                    = dummyBtas.GetSupportedAdvancedSettingsNames();

                // The "as string" below turns a missing or non-string value into null before
                // LoadFromXml sees it.
                object o = Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos];

                ConfigureBugEnteringFieldInfoCollection result
                    = new ConfigureBugEnteringFieldInfoCollection(this, this,
                    realBtas, Module, supportedSettingsNames, false);

                result.LoadFromXml(o as string);

                // This is a new collection built from storage on each read, so changes persist
                // only when it is assigned back through the setter.
                return result;
            }
            set
            {
                // Null stores null. Otherwise the XML text from SaveToXml is stored, which the
                // getter later passes to LoadFromXml.
                Settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos]
                    = (value == null ? null : value.SaveToXml());
            }
        }
        #endregion

        #endregion

        #region Util Methods

        /// <summary>
        /// Builds placeholder connection settings for asking the tracker API what the selected type
        /// supports. The credentials are always "dummy", so the answers can depend only on Type and
        /// WebServiceUrl.
        /// </summary>
        internal BugTrackerApi.Common.BugTrackerApiSettings CreateDummyBtas()
        {
            return new BugTrackerApi.Common.BugTrackerApiSettings()
            {
                UserName = "dummy",
                Password = "dummy",
                AuthorUserName = "dummy",
                AuthorPassword = "dummy",
                WebServiceUrl = string.IsNullOrEmpty(BugTrackerWebServiceUrl) ? "http://dummy" : BugTrackerWebServiceUrl,
                Type = BugtrackerType,
                TokenString = Guid.NewGuid().ToString(),
                Logging =
                    delegate(string s)
                    {
                        // The "[BT-API CDB]" prefix marks log lines that come from placeholder
                        // settings, as opposed to "[BT-API TTGRB]" from TryToGetRealisticBtas.
                        Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(string.Format("[BT-API CDB] {0}", s));
                    }
            };
        }

        /// <summary>
        /// Builds connection settings from the stored project values, with placeholders where a
        /// value is empty. The author credentials are always "dummy" here, as in CreateDummyBtas.
        /// </summary>
        internal BugTrackerApi.Common.BugTrackerApiSettings
            TryToGetRealisticBtas()
        {
            BugTrackerApi.Common.BugTrackerApiSettings result = new BugTrackerApi.Common.BugTrackerApiSettings()
            {
                UserName = LookupBugTrackerUserName(),
                Password = LookupBugTrackerPassword(),
                AuthorUserName = "dummy",
                AuthorPassword = "dummy",
                WebServiceUrl = BugTrackerWebServiceUrl,
                Type = BugtrackerType,
                TokenString = BugTrackerSecurityToken,
                Logging =
                    delegate(string s)
                    {
                        // The prefix differs from CreateDummyBtas so the log shows which kind of
                        // settings produced each line.
                        Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(string.Format("[BT-API TTGRB] {0}", s));
                    }
            };

            if (string.IsNullOrEmpty(result.UserName))
                result.UserName = "dummy";
            if (string.IsNullOrEmpty(result.Password))
                result.Password = "dummy";
            if (string.IsNullOrEmpty(result.WebServiceUrl))
                result.WebServiceUrl = "http://dummy";

            return result;
        }

        #endregion
    }
}
