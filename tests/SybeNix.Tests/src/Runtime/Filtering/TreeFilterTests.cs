/*
 * Checks the runs that the project tree shows under a test environment and under a test plan. The
 * first test sets an environment on a run and expects the unfiltered view to list that run under
 * the plan's only environment. The second test takes the first tree filter, looked up by its
 * upper-cased ID. That filter must show only the running run, while the unfiltered view shows both
 * runs and an unknown filter ID gives null.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using Xunit;

namespace SybeNix.Tests.Runtime.Filtering
{
    public class TreeFilterTests
    {
        /// <summary>
        /// Creates a run with the given name and state in the plan and stores it.
        /// </summary>
        private static TestRun addRun(TestPlan plan, string name, TestRunState state)
        {
            var run = plan.Project.TestRunManager.CreateNewTestRun();
            run.Name = name;
            run.TestPlan = plan;
            run.State = state;
            run.Store();
            return run;
        }

        [Fact]
        public void TheTreeShowsTheRunsOfATestEnvironment()
        {
            using (var folder = new ProjectFolder())
            {
                var plan = folder.Project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var run = addRun(plan, "Monday", TestRunState.Running);
                // Setting the environment changes the run, so it is stored again. The plan then
                // has exactly one environment, as Single below requires.
                run.CheckSetEnvironment("Windows");
                run.Store();

                var environment = plan.TestEnvironments.Single();
                Assert.Equal(new[] { "Monday" }, folder.Project.FilterManager.NoFilter.GetFilteredTestRuns(environment).Select(r => r.Name));
            }
        }

        [Fact]
        public void TheTreeFilterTheUserChoseShowsOnlyTheMatchingRunsOfAPlan()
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
                addRun(plan, "Monday", TestRunState.Finished);
                addRun(plan, "Tuesday", TestRunState.Running);

                var manager = project.FilterManager;
                // Upper-casing the ID shows that the lookup ignores case. Per the assert below,
                // the first tree filter keeps the running run and drops the finished one.
                var open = manager.GetFilterByObjectID(manager.AllTreeFilter[0].ObjectID.ToUpperInvariant());

                Assert.Equal(new[] { "Tuesday" }, open.GetFilteredTestRuns(plan).Select(r => r.Name));
                // The unfiltered view returns both runs of the plan whatever their state.
                Assert.Equal(2, manager.NoFilter.GetFilteredTestRuns(plan).Count);
                Assert.Null(manager.GetFilterByObjectID("no-such-filter"));
            }
        }
    }
}
