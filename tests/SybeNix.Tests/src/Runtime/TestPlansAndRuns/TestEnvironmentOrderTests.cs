/*
 * Checks the default sort order of environments that runs of one plan create from names: a null
 * entry sorts first, then the environments follow by name.
 */
using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using Xunit;

namespace SybeNix.Tests.Runtime.TestPlansAndRuns
{
    public class TestEnvironmentOrderTests
    {
        [Fact]
        public void The_environments_of_a_plan_sort_by_their_names_as_its_tree_row_sorts_them()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                // The leading null checks that sorting copes with a missing environment.
                // List.Sort's default comparer places null before any instance.
                var environments = new List<TestEnvironment> { null };
                // The names are added in reverse alphabetical order, so the sort has to change the
                // order for the assertion to pass.
                foreach (var name in new[] { "Windows", "Linux" })
                {
                    var run = project.TestRunManager.CreateNewTestRun();
                    run.Name = "Run in " + name;
                    run.TestPlan = plan;
                    run.CheckSetEnvironment(name);
                    run.Store();
                    environments.Add(run.TestEnvironment);
                }

                environments.Sort();

                Assert.Equal(new[] { null, "Linux", "Windows" }, environments.Select(e => e?.Name));
            }
        }
    }
}
