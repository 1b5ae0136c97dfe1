namespace SybeNix.Runtime.Code.App
{
    using System.IO;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.Runtime.Code.AppHost;
    using ZetaLongPaths;

    public static class UrlSchemeParser
    {
        /// <summary>
        /// The project folder a program URL names (path macros expanded; a relative path lies in
        /// the host's projects folder); null when it names none.
        /// </summary>
        public static ZlpDirectoryInfo GetProjectFolderPath(Host host, string url)
        {
            var project = UrlSchemeParserRaw.GetParameters(url, null)?["project"]?.Trim();
            if (string.IsNullOrEmpty(project))
            {
                return null;
            }

            project = LogCentral.ExpandFilePathMacros(project);
            return Path.IsPathRooted(project) || host == null
                ? new ZlpDirectoryInfo(project)
                : host.ProjectsFolder.CombineDirectory(project);
        }
    }
}
