namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    using System;
    using System.Globalization;
    using SybeNix.Runtime.Code.App;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class LinkingHelper
    {
        /// <summary>
        /// The program URL that selects the element in the tree of its project
        /// ("sybenix://tree?project=...&amp;type=Table&amp;id=5"); a project in the host's projects
        /// folder is named by its folder name, any other by its full path.
        /// </summary>
        public static string GetPublicLinkToElement(DBObjectBase element, Host host)
        {
            var folder = element.Project.BaseFolderPath;
            var project = host != null && string.Equals(folder.Parent?.FullName.TrimEnd('\\', '/'),
                host.ProjectsFolder.FullName.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase)
                ? folder.Name
                : folder.FullName;

            return string.Format(CultureInfo.InvariantCulture, "{0}://tree?project={1}&type={2}&id={3}",
                UrlSchemeParserRaw.Scheme, Uri.EscapeDataString(project), Uri.EscapeDataString(element.TableName), element.ID);
        }
    }
}
