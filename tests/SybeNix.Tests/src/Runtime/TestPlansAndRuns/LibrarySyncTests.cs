/*
 * Checks that a planned test case copied from a library test case follows later edits to that
 * library case. The copy starts in sync with its library case. After the library steps text
 * changes, exactly one planned case is out of sync. Refreshing that case takes over the new text
 * and brings it back in sync.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using Xunit;

namespace SybeNix.Tests.Runtime.TestPlansAndRuns
{
    public class LibrarySyncTests
    {
        [Fact]
        public void Synchronizing_a_plan_takes_over_the_changed_texts_of_its_library_test_cases()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.TestStepsDescription = "Type a wrong password.";
                testCase.Store();

                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var plannedUnit = project.TestRunManager.CreateNewPlannedTestUnit();
                plannedUnit.Title = "Login";
                plannedUnit.TestPlan = plan;
                plannedUnit.Store();
                var planned = project.TestRunManager.CreateNewPlannedTestCase();
                planned.TestPlan = plan;
                planned.PlannedTestUnit = plannedUnit;
                // The third argument is passed as null. The sync checks below compare the planned
                // case against this library test case.
                PlannedTestCaseFromLibraryCloneController.CopyFromTestCaseToPlannedTestCase(testCase, planned, null);
                // Assert.All also passes on an empty collection, so it is the Assert.Single after
                // the edit that proves the plan holds the copied case.
                Assert.All(plan.TemplateAllPlannedTestCases, c => Assert.True(c.IsInSyncWithLibrary));

                testCase.TestStepsDescription = "Type a wrong password three times.";
                testCase.Store();
                // ToList fixes the out-of-sync set before refreshing. Otherwise the lazy Where
                // would be evaluated again against the changed state.
                var outOfSync = plan.TemplateAllPlannedTestCases.Where(c => !c.IsInSyncWithLibrary).ToList();
                Assert.Single(outOfSync);

                outOfSync.ForEach(c => c.RefreshFromLibrary());
                // Reading the case back by ID checks the refreshed text through the manager, not
                // only on the in-memory object.
                var readBack = project.TestRunManager.GetPlannedTestCaseByID(planned.ID);
                Assert.Equal("Type a wrong password three times.", readBack.TestCaseTestStepsDescription);
                Assert.True(readBack.IsInSyncWithLibrary);
            }
        }
    }
}
