/*
 * Stores a bug tracker project ID of 7 on a plan inside a container and 3 on the project, then
 * reloads the project from its folder. Walking the plan's parent providers then gives 7 on the
 * plan, nothing on the container and 3 on the project. The reloaded values come back as strings.
 * Finally, assigning null clears the plan's own value.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class DynamicSettingsTests
    {
        [Fact]
        public void SettingsOfAPlanAreKeptApartFromItsFolderAndLeadUpToTheProject()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var container = project.TestContainerManager.CreateNewTestContainer();
                container.Name = "Release 1";
                container.Store();
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.TestContainer = container;
                plan.Store();

                plan.DynamicSettings["BugTracker-ProjectID"] = 7;
                project.DynamicSettings["BugTracker-ProjectID"] = 3;

                // No Store follows the two assignments, yet this second project loaded from the
                // same folder sees both values.
                var reopened = new Project();
                reopened.Load(folder.Folder);
                var planAgain = reopened.TestPlanManager.GetTestPlanByID(plan.ID);
                // The integer 7 reads back as the string "7".
                Assert.Equal("7", planAgain.DynamicSettings["BugTracker-ProjectID"]);
                Assert.Null(planAgain.ParentDynamicSettingsProvider.DynamicSettings["BugTracker-ProjectID"]);
                Assert.Equal("3", planAgain.ParentDynamicSettingsProvider.ParentDynamicSettingsProvider.DynamicSettings["BugTracker-ProjectID"]);
                reopened.Close(null, false);

                plan.DynamicSettings["BugTracker-ProjectID"] = null;
                Assert.Null(plan.DynamicSettings["BugTracker-ProjectID"]);
            }
        }
    }
}
