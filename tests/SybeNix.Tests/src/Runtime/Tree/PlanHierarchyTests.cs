/*
 * Checks that moving a planned test unit from a test plan's templates into a test run in another
 * plan of the same container carries its planned test cases along. After the move, the case read
 * back by ID must name the new run and plan. The source plan must have no template roots left, and
 * the case's path must run container, plan, run, planned unit.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using ZetaAsync;
using Xunit;

namespace SybeNix.Tests.Runtime.Tree
{
    public class PlanHierarchyTests
    {
        [Fact]
        public void A_planned_test_unit_moved_into_a_run_takes_its_test_cases_along_and_is_located_by_its_new_path()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var container = project.TestContainerManager.CreateNewTestContainer();
                container.Name = "Release 1";
                container.Store();
                // Local helper that stores a named plan in the shared container, so both plans
                // share the container part of their paths.
                TestPlan newPlan(string name)
                {
                    var plan = project.TestPlanManager.CreateNewTestPlan();
                    plan.Name = name;
                    plan.TestContainer = container;
                    plan.Store();
                    return plan;
                }

                var source = newPlan("Smoke test");
                var target = newPlan("Regression");
                // The unit is placed directly in the source plan with no run, which makes it one
                // of that plan's template root units.
                var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                unit.Title = "Login";
                unit.TestPlan = source;
                unit.Store();
                var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                testCase.TestCaseTitle = "Log in with a valid password";
                testCase.PlannedTestUnit = unit;
                testCase.Store();
                var run = project.TestRunManager.CreateNewTestRun();
                run.Name = "Run 1";
                run.TestPlan = target;
                run.Store();

                ((IHierarchy)unit).SetAndStoreNewParent(run, AsynchronousMode.Default);

                // The assertions follow the move call directly, so the test relies on the move
                // having finished when the call returns.
                var movedCase = project.TestRunManager.GetPlannedTestUnitByID(unit.ID).PlannedTestCases.Single();
                Assert.Equal(run.ID, movedCase.TestRunID);
                Assert.Equal(target.ID, movedCase.TestPlanID);
                Assert.Empty(source.TemplateRootPlannedTestUnits);
                Assert.Equal(unit.ID, run.GetRootPlannedTestUnits().Single().ID);
                // Item2 of each split path part is taken as the type name, expected from the top
                // down.
                Assert.Equal(
                    new[] { "TestContainer", "TestPlan", "TestRun", "PlannedTestUnit" },
                    HierarchyHelper.SplitHierarchyIDs(movedCase.ParentHierarchyIDs).Select(id => HierarchyHelper.SplitHierarchyID(id).Item2));
            }
        }
    }
}
