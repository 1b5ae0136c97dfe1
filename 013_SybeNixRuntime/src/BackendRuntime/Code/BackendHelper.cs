namespace SybeNix.BackendRuntime.Code
{
    using System;
    using SybeNix.RuntimeBase.Code.Config;

    /// <summary>
    /// The address of the maker's server that the program's web services reach; the setting
    /// "backendBaseUrl" moves them to another server.
    /// </summary>
    public static class BackendHelper
    {
        public const string DefaultBackendBaseUrl = "https://www.example.com/";

        /// <summary>
        /// The XML namespace of the maker's web services.
        /// </summary>
        public const string WebServicesXmlNamespace = "http://www.example.com/webservices/";

        public static string ReplaceDefaultBackendUrl(string url)
        {
            var configured = FlexibleConfigurationManager.AppSettings["backendBaseUrl"];
            if (string.IsNullOrEmpty(configured) || url == null ||
                !url.StartsWith(DefaultBackendBaseUrl, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            return configured.TrimEnd('/') + "/" + url.Substring(DefaultBackendBaseUrl.Length);
        }
    }
}
