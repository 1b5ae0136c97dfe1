namespace SybeNix.BugTrackerRuntime.Properties {
    using System.Globalization;
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("SybeNix.BugTrackerRuntime.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AdvancedSettingsInformation_ToString_Advanced_settings => ResourceManager.GetString("AdvancedSettingsInformation_ToString_Advanced_settings", Culture);

        internal static string AdvancedSettingsInformation_ToString_Advanced_settings2 => ResourceManager.GetString("AdvancedSettingsInformation_ToString_Advanced_settings2", Culture);

        internal static string ConfigureBugEnteringFieldInfoCollection_ToString_Configure_bug_entering_form => ResourceManager.GetString("ConfigureBugEnteringFieldInfoCollection_ToString_Configure_bug_entering_form", Culture);

        internal static string ProjectPropertyGridProvider_BugTrackerInformation__No_additional_information_available_ => ResourceManager.GetString("ProjectPropertyGridProvider_BugTrackerInformation__No_additional_information_available_", Culture);

        internal static string SR_AdvancedSettings_Description => ResourceManager.GetString("SR_AdvancedSettings_Description", Culture);

        internal static string SR_AdvancedSettings_DisplayName => ResourceManager.GetString("SR_AdvancedSettings_DisplayName", Culture);

        internal static string SR_AllowMultipleBugsPerTestCase_Description => ResourceManager.GetString("SR_AllowMultipleBugsPerTestCase_Description", Culture);

        internal static string SR_AllowMultipleBugsPerTestCase_DisplayName => ResourceManager.GetString("SR_AllowMultipleBugsPerTestCase_DisplayName", Culture);

        internal static string SR_Attachment_UserReadableObjectType_BugTrackerItem => ResourceManager.GetString("SR_Attachment_UserReadableObjectType_BugTrackerItem", Culture);

        internal static string SR_BugEnteringFieldInfos_Description => ResourceManager.GetString("SR_BugEnteringFieldInfos_Description", Culture);

        internal static string SR_BugEnteringFieldInfos_DisplayName => ResourceManager.GetString("SR_BugEnteringFieldInfos_DisplayName", Culture);

        internal static string SR_BugTrackerAuthorPassword_Description => ResourceManager.GetString("SR_BugTrackerAuthorPassword_Description", Culture);

        internal static string SR_BugTrackerAuthorPassword_DisplayName => ResourceManager.GetString("SR_BugTrackerAuthorPassword_DisplayName", Culture);

        internal static string SR_BugTrackerAuthorUserName_Description => ResourceManager.GetString("SR_BugTrackerAuthorUserName_Description", Culture);

        internal static string SR_BugTrackerAuthorUserName_DisplayName => ResourceManager.GetString("SR_BugTrackerAuthorUserName_DisplayName", Culture);

        internal static string SR_BugTrackerIsActive_Description => ResourceManager.GetString("SR_BugTrackerIsActive_Description", Culture);

        internal static string SR_BugTrackerIsActive_DisplayName => ResourceManager.GetString("SR_BugTrackerIsActive_DisplayName", Culture);

        internal static string SR_BugTrackerPassword_Description => ResourceManager.GetString("SR_BugTrackerPassword_Description", Culture);

        internal static string SR_BugTrackerPassword_DisplayName => ResourceManager.GetString("SR_BugTrackerPassword_DisplayName", Culture);

        internal static string SR_BugTrackerRawProjectUrl_Description => ResourceManager.GetString("SR_BugTrackerRawProjectUrl_Description", Culture);

        internal static string SR_BugTrackerRawProjectUrl_DisplayName => ResourceManager.GetString("SR_BugTrackerRawProjectUrl_DisplayName", Culture);

        internal static string SR_BugTrackerRawTicketUrl_Description => ResourceManager.GetString("SR_BugTrackerRawTicketUrl_Description", Culture);

        internal static string SR_BugTrackerRawTicketUrl_DisplayName => ResourceManager.GetString("SR_BugTrackerRawTicketUrl_DisplayName", Culture);

        internal static string SR_BugTrackerRootUrl_Description => ResourceManager.GetString("SR_BugTrackerRootUrl_Description", Culture);

        internal static string SR_BugTrackerRootUrl_DisplayName => ResourceManager.GetString("SR_BugTrackerRootUrl_DisplayName", Culture);

        internal static string SR_BugTrackerSecurityToken_Description => ResourceManager.GetString("SR_BugTrackerSecurityToken_Description", Culture);

        internal static string SR_BugTrackerSecurityToken_DisplayName => ResourceManager.GetString("SR_BugTrackerSecurityToken_DisplayName", Culture);

        internal static string SR_BugTrackerUseFormToEnterBug_Description => ResourceManager.GetString("SR_BugTrackerUseFormToEnterBug_Description", Culture);

        internal static string SR_BugTrackerUseFormToEnterBug_DisplayName => ResourceManager.GetString("SR_BugTrackerUseFormToEnterBug_DisplayName", Culture);

        internal static string SR_BugTrackerUserName_Description => ResourceManager.GetString("SR_BugTrackerUserName_Description", Culture);

        internal static string SR_BugTrackerUserName_DisplayName => ResourceManager.GetString("SR_BugTrackerUserName_DisplayName", Culture);

        internal static string SR_BugTrackerWebServiceUrl_Description => ResourceManager.GetString("SR_BugTrackerWebServiceUrl_Description", Culture);

        internal static string SR_BugTrackerWebServiceUrl_DisplayName => ResourceManager.GetString("SR_BugTrackerWebServiceUrl_DisplayName", Culture);

        internal static string SR_BugtrackerType_Description => ResourceManager.GetString("SR_BugtrackerType_Description", Culture);

        internal static string SR_BugtrackerType_DisplayName => ResourceManager.GetString("SR_BugtrackerType_DisplayName", Culture);

        internal static string SR_EnableImportFromBugTracker_Description => ResourceManager.GetString("SR_EnableImportFromBugTracker_Description", Culture);

        internal static string SR_EnableImportFromBugTracker_DisplayName => ResourceManager.GetString("SR_EnableImportFromBugTracker_DisplayName", Culture);

        internal static string SR_FieldType_Attachments => ResourceManager.GetString("SR_FieldType_Attachments", Culture);

        internal static string SR_FieldType_BugDescription => ResourceManager.GetString("SR_FieldType_BugDescription", Culture);

        internal static string SR_FieldType_BugTitle => ResourceManager.GetString("SR_FieldType_BugTitle", Culture);

        internal static string SR_FieldType_DateTime => ResourceManager.GetString("SR_FieldType_DateTime", Culture);

        internal static string SR_FieldType_DropDownList => ResourceManager.GetString("SR_FieldType_DropDownList", Culture);

        internal static string SR_FieldType_Integer => ResourceManager.GetString("SR_FieldType_Integer", Culture);

        internal static string SR_FieldType_MultiSelectDropDownList => ResourceManager.GetString("SR_FieldType_MultiSelectDropDownList", Culture);

        internal static string SR_FieldType_String => ResourceManager.GetString("SR_FieldType_String", Culture);

        internal static string SR_FieldType_MultiLineString => ResourceManager.GetString("SR_FieldType_MultiLineString", Culture);

        internal static string SR_FieldType_CheckBox => ResourceManager.GetString("SR_FieldType_CheckBox", Culture);

        internal static string SR_FieldType_DateEdit => ResourceManager.GetString("SR_FieldType_DateEdit", Culture);

        internal static string SR_FieldType_TimeEdit => ResourceManager.GetString("SR_FieldType_TimeEdit", Culture);

        internal static string SR_FieldType_TimeSpanPicker => ResourceManager.GetString("SR_FieldType_TimeSpanPicker", Culture);

        internal static string SR_FieldType_ChecklistBox => ResourceManager.GetString("SR_FieldType_ChecklistBox", Culture);

        internal static string SR_General_Category => ResourceManager.GetString("SR_General_Category", Culture);

        internal static string SR_Information_Description => ResourceManager.GetString("SR_Information_Description", Culture);

        internal static string SR_Information_DisplayName => ResourceManager.GetString("SR_Information_DisplayName", Culture);

        internal static string SR_IsAddToBugTrackingCheckBoxCheckedByDefault_Description => ResourceManager.GetString("SR_IsAddToBugTrackingCheckBoxCheckedByDefault_Description", Culture);

        internal static string SR_IsAddToBugTrackingCheckBoxCheckedByDefault_DisplayName => ResourceManager.GetString("SR_IsAddToBugTrackingCheckBoxCheckedByDefault_DisplayName", Culture);

        internal static string SR_ProjectBugTrackerProjectID_Description => ResourceManager.GetString("SR_ProjectBugTrackerProjectID_Description", Culture);

        internal static string SR_ProjectBugTrackerProjectID_DisplayName => ResourceManager.GetString("SR_ProjectBugTrackerProjectID_DisplayName", Culture);

        internal static string SR_TestContainerBugTrackerProjectID_Description => ResourceManager.GetString("SR_TestContainerBugTrackerProjectID_Description", Culture);

        internal static string SR_TestContainerBugTrackerProjectID_DisplayName => ResourceManager.GetString("SR_TestContainerBugTrackerProjectID_DisplayName", Culture);

        internal static string SR_TestPlanBugTrackerProjectID_Description => ResourceManager.GetString("SR_TestPlanBugTrackerProjectID_Description", Culture);

        internal static string SR_TestPlanBugTrackerProjectID_DisplayName => ResourceManager.GetString("SR_TestPlanBugTrackerProjectID_DisplayName", Culture);

        internal static string SR_URLs_Category => ResourceManager.GetString("SR_URLs_Category", Culture);

        internal static string SR_UseTheUserLoginNameAsAuthorName_Description => ResourceManager.GetString("SR_UseTheUserLoginNameAsAuthorName_Description", Culture);

        internal static string SR_UseTheUserLoginNameAsAuthorName_DisplayName => ResourceManager.GetString("SR_UseTheUserLoginNameAsAuthorName_DisplayName", Culture);

        internal static string SR_UseTheUserLoginNameAsUserName_Description => ResourceManager.GetString("SR_UseTheUserLoginNameAsUserName_Description", Culture);

        internal static string SR_UseTheUserLoginNameAsUserName_DisplayName => ResourceManager.GetString("SR_UseTheUserLoginNameAsUserName_DisplayName", Culture);

        internal static string SR_WebService_Category => ResourceManager.GetString("SR_WebService_Category", Culture);

        internal static string SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_DisplayName => ResourceManager.GetString("SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_DisplayName", Culture);

        internal static string SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_Description => ResourceManager.GetString("SR_BugTrackerUploadAttachmentsWithoutBugEnterForm_Description", Culture);

        internal static string ProjectPropertyGridProvider_GetUserFriendlyConfigurationSummary => ResourceManager.GetString("ProjectPropertyGridProvider_GetUserFriendlyConfigurationSummary", Culture);

        internal static string BugTrackerModuleBase_MakeNote => ResourceManager.GetString("BugTrackerModuleBase_MakeNote", Culture);
    }
}
