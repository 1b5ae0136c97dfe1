namespace SybeNix.Runtime.Code.Helper
{
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.RuntimeBase.Code.Config;

    /// <summary>
    /// The older Team Foundation Server integration (through a plug-in) is used only where the
    /// program's config file switches it on ("legacyTfsEnabled").
    /// </summary>
    public static class LegacyTfsSettingsHelper
    {
        public static bool IsEnabled => ConvertHelper.ToBoolean(FlexibleConfigurationManager.AppSettings["legacyTfsEnabled"]);
    }
}
