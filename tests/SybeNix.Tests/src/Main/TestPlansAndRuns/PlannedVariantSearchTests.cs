/*
 * Checks that the find-in-all search reaches the variants held in test plans. A plan holds a
 * planned unit, which holds a planned test case whose only variant carries the searched word in
 * its step text. The search reports through a BackgroundWorker whose progress reports carry result
 * items, and each is collected as name plus path. The hit is expected under the planned test
 * case's title, not under the variant, with a path that joins the plan and unit titles.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SybeNix.Main.Search.ForAll;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class PlannedVariantSearchTests
    {
        [Fact]
        public void Find_in_all_names_and_places_a_planned_variant_found_by_its_steps_as_its_test_case_while_variants_are_off()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                // Sets the current user to the configured auto-login user before anything is
                // stored, as the other find-in-all tests do before searching.
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                unit.Title = "Accounts";
                unit.TestPlan = plan;
                unit.Store();
                var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                testCase.TestCaseTitle = "Log in";
                testCase.PlannedTestUnit = unit;
                testCase.Store();
                var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                variant.PlannedTestCase = testCase;
                variant.TestCaseTestStepsDescription = "Press reset";
                variant.Store();

                var found = new List<string>();
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                // Each report's UserState is cast to SearchForAllResultItem, so a report carrying
                // any other type would throw inside this handler.
                worker.ProgressChanged += (sender, e) => found.Add(((SearchForAllResultItem)e.UserState).Name + " in " + ((SearchForAllResultItem)e.UserState).Path);
                SearchForAllController.PerformSearch(worker, new SearchForAllInfo { SearchFor = "reset", SearchIn = SearchForAllInWhat.EntireTree }, project);

                // Exactly one report is expected, so a second hit, for example the variant listed
                // apart from its test case, fails the test; the path is the plan name, a slash,
                // then the unit title.
                Assert.Equal(new[] { "Log in in Smoke test / Accounts" }, found);
            }
        }
    }
}
