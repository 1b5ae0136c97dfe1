/*
 * Checks that accepting the test run edit form without any change keeps the run's environment when
 * that environment was set only by name. A fresh MainHost is installed as the current host for the
 * test, and the finally block puts the previous host back even when the assertion fails.
 */
using SybeNix.Main.AppHost;
using SybeNix.Main.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class TestRunEditFormTests
    {
        [Fact]
        public void OK_on_an_unchanged_test_run_keeps_its_environment_that_is_no_predefined_one()
        {
            using (var folder = new ProjectFolder())
            {
                var previous = Host.CurrentInstance;
                var host = new MainHost();
                Host.CurrentInstance = host;
                try
                {
                    host.RecreateProject();
                    var project = host.CurrentProject;
                    project.Load(folder.Folder);
                    var plan = project.TestPlanManager.CreateNewTestPlan();
                    plan.Name = "Release 1";
                    plan.Store();
                    var run = project.TestRunManager.CreateNewTestRun();
                    run.TestPlan = plan;
                    run.Name = "Run A";
                    // No environment of this name is created beforehand, which is the case the
                    // test name refers to.
                    run.CheckSetEnvironment("Windows 11");
                    run.Store();

                    using (var form = new TestRunEditForm { TestRun = run })
                    {
                        form.Show();
                        form.AcceptButton.PerformClick();
                    }

                    Assert.Equal("Windows 11", run.TestEnvironment?.Name);
                    project.Close(null, false);
                }
                finally
                {
                    Host.CurrentInstance = previous;
                }
            }
        }
    }
}
