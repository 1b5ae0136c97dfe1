/*
 * Three xUnit tests, each run inside a MainHostProject that makes a MainHost with a fresh temp
 * project the current host, then puts back the previous host and deletes the folder on disposal.
 * They check placeholder expansion for bug tracker settings, the project path the command line
 * info reads, and which images the web server's image endpoint sends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.App;
using Xunit;

namespace SybeNix.Tests.Main.AppHost
{
    public class MainHostTests
    {
        [Fact]
        public void The_bug_tracker_settings_get_the_common_placeholders_expanded_by_the_main_host()
        {
            using (new MainHostProject())
            {
                // Expanded inside the using block so the main host is current;
                // "tester-$(MachineName)" becomes "tester-" plus Environment.MachineName.
                Assert.Equal("tester-" + Environment.MachineName, BugTrackerModuleBase.ExpandPlaceHolders("tester-$(MachineName)"));
            }
        }

        [Fact]
        public void The_main_program_reads_its_own_command_line()
        {
            using (var hostProject = new MainHostProject())
            {
                // The first argument of the test run is the tests' assembly, given plainly as a path.
                Assert.EndsWith("SybeNix.Tests.dll", new SybeNixCommandLineInfo(hostProject.MainHost).ProjectFileOrFolderPath.FullName);
            }
        }

        [Fact]
        public void The_web_server_sends_scaled_images_of_the_project_folder_only()
        {
            using (var hostProject = new MainHostProject())
            using (var image = new Bitmap(40, 30))
            {
                // CheckCreate makes sure the attachments folder exists before the image is saved
                // there.
                var inside = hostProject.MainHost.CurrentProject.AttachmentsBaseFolderPath.CheckCreate().CombineFile("inside.png").FullName;
                // A uniquely named file straight under the temp folder lies outside the project
                // folder and gives the refused case.
                var outside = Path.Combine(Path.GetTempPath(), "sybenix-outside-" + Guid.NewGuid().ToString("N") + ".png");
                image.Save(inside);
                image.Save(outside);
                var server = hostProject.MainHost.WebServer;
                try
                {
                    using (var client = new WebClient())
                    {
                        // The path is escaped because a full file path with separators goes into
                        // the query string; 20 by 20 asks for a scaled copy of the 40 by 30
                        // bitmap.
                        Func<string, string> url = path => server.GetImageGetBaseUrl() + "?width=20&height=20&path=" + Uri.EscapeDataString(path);
                        Assert.NotEmpty(client.DownloadData(url(inside)));
                        // WebClient throws WebException on an error status, and its Response holds
                        // the status code checked next.
                        var error = Assert.Throws<WebException>(() => client.DownloadData(url(outside)));
                        Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
                    }
                }
                finally
                {
                    // Runs in finally so the server stops even after a failed assertion; the
                    // outside file is deleted here because disposing MainHostProject deletes only
                    // the project folder.
                    server.Uninitialize();
                    File.Delete(outside);
                }
            }
        }
    }
}
