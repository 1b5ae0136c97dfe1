/*
 * Checks that accepting the result edit form for a clone of the stored Passed result leaves the
 * clone's tree image key as success.
 */
using System.Linq;
using SybeNix.Main.Project.TestResults;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Project
{
    public class TestResultEditFormTests
    {
        [Fact]
        public void OK_keeps_the_tree_image_key_of_the_chosen_result_mode()
        {
            using (var hostProject = new MainHostProject())
            {
                var passed = hostProject.MainHost.CurrentProject.TestRunManager.GetAllTestResults().Single(r => r.Name == "Passed");
                var clone = (SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.TestResult)passed.Clone();

                using (var form = new TestResultEditForm())
                {
                    form.Initialize(clone);
                    // ShowDialog blocks, so OK is pressed from the Shown handler once the form is
                    // on screen, and the dialog then returns.
                    form.Shown += (s, e) => form.AcceptButton.PerformClick();
                    form.ShowDialog();
                }

                Assert.Equal("success", clone.ImageKey);
            }
        }
    }
}
