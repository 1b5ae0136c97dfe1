namespace SybeNix.Runtime.Properties {
    using System.Globalization;
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("SybeNix.Runtime.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string DBObjectBase_MakeCopyOfTitle => ResourceManager.GetString("DBObjectBase_MakeCopyOfTitle", Culture);

        internal static string DynamicObjectsManager_UnknownTable => ResourceManager.GetString("DynamicObjectsManager_UnknownTable", Culture);


        internal static string ProjectMover_Move_CopyingTable => ResourceManager.GetString("ProjectMover_Move_CopyingTable", Culture);

        internal static string Project_CreateNew_FolderHoldsAProject => ResourceManager.GetString("Project_CreateNew_FolderHoldsAProject", Culture);

        internal static string Project_Load_NoProjectInFolder => ResourceManager.GetString("Project_Load_NoProjectInFolder", Culture);

        internal static string PlannedTestCase_UserReadableObjectType => ResourceManager.GetString("PlannedTestCase_UserReadableObjectType", Culture);

        internal static string PlannedTestCaseResultItem_UserReadableObjectType => ResourceManager.GetString("PlannedTestCaseResultItem_UserReadableObjectType", Culture);

        internal static string PlannedTestCaseVariant_UserReadableObjectType => ResourceManager.GetString("PlannedTestCaseVariant_UserReadableObjectType", Culture);

        internal static string PlannedTestUnit_UserReadableObjectType => ResourceManager.GetString("PlannedTestUnit_UserReadableObjectType", Culture);

        internal static string TestContainer_UserReadableObjectType => ResourceManager.GetString("TestContainer_UserReadableObjectType", Culture);

        internal static string TestEnvironment_UserReadableObjectType => ResourceManager.GetString("TestEnvironment_UserReadableObjectType", Culture);

        internal static string TestPlan_UserReadableObjectType => ResourceManager.GetString("TestPlan_UserReadableObjectType", Culture);

        internal static string TestResult_Empty_Name => ResourceManager.GetString("TestResult_Empty_Name", Culture);

        internal static string TestResult_UserReadableObjectType => ResourceManager.GetString("TestResult_UserReadableObjectType", Culture);

        internal static string TestRun_UserReadableObjectType => ResourceManager.GetString("TestRun_UserReadableObjectType", Culture);

        internal static string TestRunManager_AutoGeneratePartialResult_Partially => ResourceManager.GetString("TestRunManager_AutoGeneratePartialResult_Partially", Culture);

        internal static string TestUnit_UserReadableObjectType => ResourceManager.GetString("TestUnit_UserReadableObjectType", Culture);

        internal static string TestCase_UserReadableObjectType => ResourceManager.GetString("TestCase_UserReadableObjectType", Culture);

        internal static string TestCaseVariant_UserReadableObjectType => ResourceManager.GetString("TestCaseVariant_UserReadableObjectType", Culture);

        internal static string TestCase_TitleIntelligent_Untitled => ResourceManager.GetString("TestCase_TitleIntelligent_Untitled", Culture);

        internal static string TestVariant_UserReadableObjectType => ResourceManager.GetString("TestVariant_UserReadableObjectType", Culture);

        internal static string TestVariantValue_UserReadableObjectType => ResourceManager.GetString("TestVariantValue_UserReadableObjectType", Culture);

        internal static string TestCaseVariantValue_UserReadableObjectType => ResourceManager.GetString("TestCaseVariantValue_UserReadableObjectType", Culture);

        internal static string TestVariantPreset_UserReadableObjectType => ResourceManager.GetString("TestVariantPreset_UserReadableObjectType", Culture);

        internal static string TestVariantPresetValueGroup_UserReadableObjectType => ResourceManager.GetString("TestVariantPresetValueGroup_UserReadableObjectType", Culture);

        internal static string TestVariantPresetValue_UserReadableObjectType => ResourceManager.GetString("TestVariantPresetValue_UserReadableObjectType", Culture);
        internal static string LicensingManager_GetLicenseText_Unlicensed => ResourceManager.GetString("LicensingManager_GetLicenseText_Unlicensed", Culture);

        internal static string LicensingManager_GetLicenseText_InvalidKey => ResourceManager.GetString("LicensingManager_GetLicenseText_InvalidKey", Culture);

        internal static string BooleanLocalizedConverter_True => ResourceManager.GetString("BooleanLocalizedConverter_True", Culture);

        internal static string BooleanLocalizedConverter_False => ResourceManager.GetString("BooleanLocalizedConverter_False", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_JustNow => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_JustNow", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_OneMinute => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_OneMinute", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_Minutes => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_Minutes", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_OneHour => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_OneHour", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_Hours => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_Hours", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_Yesterday => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_Yesterday", Culture);

        internal static string FormattingHelperLanguageAware_FormatAgo_Days => ResourceManager.GetString("FormattingHelperLanguageAware_FormatAgo_Days", Culture);

        internal static string RenderScope_EmptyDatePlaceholder => ResourceManager.GetString("RenderScope_EmptyDatePlaceholder", Culture);

        internal static string NotApplicableException_Message => ResourceManager.GetString("NotApplicableException_Message", Culture);

        internal static string User_UserReadableObjectType => ResourceManager.GetString("User_UserReadableObjectType", Culture);

        internal static string UserGroup_UserReadableObjectType => ResourceManager.GetString("UserGroup_UserReadableObjectType", Culture);

        internal static string ObjectPermission_UserReadableObjectType => ResourceManager.GetString("ObjectPermission_UserReadableObjectType", Culture);

        internal static string User_Validate_InvalidSamName => ResourceManager.GetString("User_Validate_InvalidSamName", Culture);

        internal static string User_Validate_SamNameExists => ResourceManager.GetString("User_Validate_SamNameExists", Culture);

        internal static string UserGroup_Validate_NameEmpty => ResourceManager.GetString("UserGroup_Validate_NameEmpty", Culture);

        internal static string UserGroup_Validate_NameExists => ResourceManager.GetString("UserGroup_Validate_NameExists", Culture);

        internal static string UserManagementPasswordComplexityController_TooShort => ResourceManager.GetString("UserManagementPasswordComplexityController_TooShort", Culture);

        internal static string UserController_CanUserLogin_UnknownOrInactive => ResourceManager.GetString("UserController_CanUserLogin_UnknownOrInactive", Culture);

        internal static string UserController_CanUserLogin_WrongPassword => ResourceManager.GetString("UserController_CanUserLogin_WrongPassword", Culture);

        internal static string LockManager_Lock_LockedByOther => ResourceManager.GetString("LockManager_Lock_LockedByOther", Culture);

        internal static string ReqFolder_UserReadableObjectType => ResourceManager.GetString("ReqFolder_UserReadableObjectType", Culture);

        internal static string ReqDocument_UserReadableObjectType => ResourceManager.GetString("ReqDocument_UserReadableObjectType", Culture);

        internal static string ReqChapter_UserReadableObjectType => ResourceManager.GetString("ReqChapter_UserReadableObjectType", Culture);

        internal static string Attachment_UserReadableObjectType => ResourceManager.GetString("Attachment_UserReadableObjectType", Culture);

        internal static string EMailText_UserReadableObjectType => ResourceManager.GetString("EMailText_UserReadableObjectType", Culture);

        internal static string HtmlEditorTextModule_UserReadableObjectType => ResourceManager.GetString("HtmlEditorTextModule_UserReadableObjectType", Culture);

        internal static string ExternalToolCall_UserReadableObjectType => ResourceManager.GetString("ExternalToolCall_UserReadableObjectType", Culture);

        internal static string CannedExternalToolCall_UserReadableObjectType => ResourceManager.GetString("CannedExternalToolCall_UserReadableObjectType", Culture);

        internal static string Attribute_UserReadableObjectType => ResourceManager.GetString("Attribute_UserReadableObjectType", Culture);

        internal static string AttributeStyle_UserReadableObjectType => ResourceManager.GetString("AttributeStyle_UserReadableObjectType", Culture);

        internal static string AttributeStyleField_UserReadableObjectType => ResourceManager.GetString("AttributeStyleField_UserReadableObjectType", Culture);

        internal static string Tag_UserReadableObjectType => ResourceManager.GetString("Tag_UserReadableObjectType", Culture);

        internal static string ReviewItem_UserReadableObjectType => ResourceManager.GetString("ReviewItem_UserReadableObjectType", Culture);
        internal static string SR_FilterManager_AllTreeFilter_OpenTestRuns => ResourceManager.GetString("SR_FilterManager_AllTreeFilter_OpenTestRuns", Culture);

        internal static string SR_FilterManager_AllTreeFilter_FinishedTestRuns => ResourceManager.GetString("SR_FilterManager_AllTreeFilter_FinishedTestRuns", Culture);

        internal static string SR_FilterManager_AllTreeFilter_RecentTestRuns => ResourceManager.GetString("SR_FilterManager_AllTreeFilter_RecentTestRuns", Culture);

        internal static string QuickStyle_UserReadableObjectType => ResourceManager.GetString("QuickStyle_UserReadableObjectType", Culture);

        internal static string QuickStyleField_UserReadableObjectType => ResourceManager.GetString("QuickStyleField_UserReadableObjectType", Culture);

        internal static string PropertyInformation_Type => ResourceManager.GetString("PropertyInformation_Type", Culture);

        internal static string PropertyInformation_ID => ResourceManager.GetString("PropertyInformation_ID", Culture);

        internal static string PropertyInformation_Created => ResourceManager.GetString("PropertyInformation_Created", Culture);

        internal static string PropertyInformation_Modified => ResourceManager.GetString("PropertyInformation_Modified", Culture);

        internal static string AttachmentLimitController_FileTypeNotAllowed => ResourceManager.GetString("AttachmentLimitController_FileTypeNotAllowed", Culture);

        internal static string AttachmentLimitController_FileTooLarge => ResourceManager.GetString("AttachmentLimitController_FileTooLarge", Culture);

        internal static string AttachmentLimitController_AllowedFiles => ResourceManager.GetString("AttachmentLimitController_AllowedFiles", Culture);

        internal static string TestCaseQuickCell_UserReadableObjectType => ResourceManager.GetString("TestCaseQuickCell_UserReadableObjectType", Culture);

        internal static string TestCaseQuickRow_UserReadableObjectType => ResourceManager.GetString("TestCaseQuickRow_UserReadableObjectType", Culture);

        internal static string ProjectRestoreBackupController_FolderExists => ResourceManager.GetString("ProjectRestoreBackupController_FolderExists", Culture);

        internal static string ObjectPermission_Validate_NoUserGroup => ResourceManager.GetString("ObjectPermission_Validate_NoUserGroup", Culture);

        internal static string ProjectSettings_GetPrimaryTestCaseVariantName => ResourceManager.GetString("ProjectSettings_GetPrimaryTestCaseVariantName", Culture);

        internal static string AttributeStyle_Validate_NoName => ResourceManager.GetString("AttributeStyle_Validate_NoName", Culture);
    }
}
