namespace SybeNix.RuntimeBase.Code.Config
{
    using System.Collections.Specialized;
    using System.Configuration;
    using SybeNix.Runtime.Code.AppHost;

    /// <summary>
    /// The app settings of the program's config file: the process's own, or, where the process
    /// was started without one (e.g. when hosted by another program), those of the config file
    /// beside the program.
    /// </summary>
    public static class FlexibleConfigurationManager
    {
        private static NameValueCollection _appSettings;

        public static NameValueCollection AppSettings => _appSettings ?? (_appSettings = loadAppSettings());

        private static NameValueCollection loadAppSettings()
        {
            if (ConfigurationManager.AppSettings.Count > 0)
            {
                return ConfigurationManager.AppSettings;
            }

            var result = new NameValueCollection();
            try
            {
                var configuration = ConfigurationManager.OpenExeConfiguration(Host.EntryAssemblyLocation);
                foreach (KeyValueConfigurationElement element in configuration.AppSettings.Settings)
                {
                    result[element.Key] = element.Value;
                }
            }
            catch (ConfigurationErrorsException)
            {
            }

            return result;
        }
    }
}
