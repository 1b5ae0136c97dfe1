namespace SybeNix.RuntimeBase.Code.Config
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// The settings of the running program's configuration file (appSettings).
    /// </summary>
    public static class FlexibleConfigurationManager
    {
        public static NameValueCollection AppSettings => ConfigurationManager.AppSettings;
    }
}
