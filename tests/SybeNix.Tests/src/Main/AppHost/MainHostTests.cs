using System;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.App;
using Xunit;

namespace SybeNix.Tests.Main.AppHost
{
    /// <summary>
    /// Inside a MainHostProject, checks that $(MachineName) in bug tracker settings expands to
    /// Environment.MachineName, and that the command line info takes the test process's own first
    /// argument as the project path.
    /// </summary>
    public class MainHostTests
    {
        [Fact]
        public void The_bug_tracker_settings_get_the_common_placeholders_expanded_by_the_main_host()
        {
            using (new MainHostProject())
            {
                // On a machine named PC1, "tester-$(MachineName)" becomes "tester-PC1".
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
    }
}
