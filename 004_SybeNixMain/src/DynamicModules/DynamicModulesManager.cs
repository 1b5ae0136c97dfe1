using System.IO.Compression;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.AppHost;
using SybeNix.Main.WebAccess;
using ZetaLongPaths;

namespace SybeNix.Main.DynamicModules
{
    /// <summary>
    /// Modules the program loads from the maker's server when first needed (e.g. profiling);
    /// each is unpacked into a folder of its own below the user's storage folder and kept there.
    /// </summary>
    internal static class DynamicModulesManager
    {
        public static ZlpDirectoryInfo CheckAndDownloadModule(string moduleName, Cancelable cancelable)
        {
            var folder = MainHost.Current.CurrentUserStorageBaseFolderPath.CombineDirectory("Modules").CombineDirectory(moduleName);
            if (folder.Exists && folder.GetFiles().Any())
            {
                return folder;
            }

            var url = WebServiceManager.Current.DynamicCodeLoaderWS.CheckDownloadModule(moduleName);
            LogCentral.Current.Info($"Downloading module '{moduleName}' from '{url}'.");
            using (var package = WebServiceManager.Current.DownloadTemporaryFile(url, cancelable))
            {
                folder.CheckCreate();
                ZipFile.ExtractToDirectory(package.FilePath, folder.FullName);
            }
            return folder;
        }
    }
}
