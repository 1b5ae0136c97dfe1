/*
 * Downloads the setup file from a given URL into the temp folder with a unique name, using the
 * update service's proxy, then starts it through the host's shell.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.CheckUpdate;

namespace SybeNix.Main.Updating.Program
{
    /// <summary>
    /// Downloads the setup of a new version through the update service's proxy and starts it.
    /// </summary>
    internal sealed class SetupDownloadController
    {
        private readonly CheckUpdate.CheckUpdate _webService;

        public SetupDownloadController(CheckUpdate.CheckUpdate webService)
        {
            _webService = webService;
        }

        public void DownloadAndRunSetup(IWin32Window owner, UpdatePresentCheckInformation information, string downloadUrl)
        {
            // A new GUID makes each download name unique. The extension is taken from the URL path
            // without its query, so for example ".../setup.exe?x=1" gives ".exe".
            var filePath = Path.Combine(Path.GetTempPath(),
                $"sybenix-setup-{information.CurrentVersionStringToCheckAgainst}-{Guid.NewGuid():N}{Path.GetExtension(new Uri(downloadUrl).AbsolutePath)}");
            LogCentral.Current.Info($"[Update checking] Downloading setup from '{downloadUrl}' to '{filePath}'.");
            using (new WaitCursor(owner as Control))
            using (var client = new WebClient { Proxy = _webService.Proxy })
            {
                // The download blocks until it is done, under a wait cursor. If it fails, the
                // exception leaves this method and the setup is not started.
                client.DownloadFile(downloadUrl, filePath);
            }
            MainHost.Current.ShellExecute(filePath);
        }
    }
}
