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

        internal static string NotApplicableException_Message => ResourceManager.GetString("NotApplicableException_Message", Culture);

        internal static string Project_CreateNew_FolderHoldsAProject => ResourceManager.GetString("Project_CreateNew_FolderHoldsAProject", Culture);

        internal static string Project_Load_NoProjectInFolder => ResourceManager.GetString("Project_Load_NoProjectInFolder", Culture);

        internal static string TestUnit_UserReadableObjectType => ResourceManager.GetString("TestUnit_UserReadableObjectType", Culture);

        internal static string TestCase_UserReadableObjectType => ResourceManager.GetString("TestCase_UserReadableObjectType", Culture);

        internal static string TestCaseVariant_UserReadableObjectType => ResourceManager.GetString("TestCaseVariant_UserReadableObjectType", Culture);

        internal static string TestCase_TitleIntelligent_Untitled => ResourceManager.GetString("TestCase_TitleIntelligent_Untitled", Culture);
    }
}
