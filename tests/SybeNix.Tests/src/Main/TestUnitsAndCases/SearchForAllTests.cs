using System.Collections.Generic;
using System.ComponentModel;
using SybeNix.Main.AppHost;
using SybeNix.Main.Search.ForAll;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Tests.Main.AppHost;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class SearchForAllTests
    {
        [Fact]
        public void Find_in_all_lists_the_test_case_whose_title_holds_the_word_that_its_test_steps_name_too()
        {
            var previous = Host.CurrentInstance;
            using (var folder = new ProjectFolder())
            {
                var host = new MainHost();
                Host.CurrentInstance = host;
                host.RecreateProject();
                var project = host.CurrentProject;
                project.Load(folder.Folder);
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                foreach (var (title, steps) in new[] { ("Password reset", "Press reset"), ("Logout button", "Press logout") })
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                    var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                    variant.TestCase = testCase;
                    variant.IsPrimary = true;
                    variant.TestStepsDescription = steps;
                    variant.Store();
                }

                var found = new List<string>();
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                worker.ProgressChanged += (sender, e) => found.Add(((SearchForAllResultItem)e.UserState).Name);
                SearchForAllController.PerformSearch(worker, new SearchForAllInfo { SearchFor = "reset", SearchIn = SearchForAllInWhat.EntireTree }, project);

                Assert.Contains("Password reset", found);
                Assert.DoesNotContain("Logout button", found);
                project.Close(null, false);
                Host.CurrentInstance = previous;
            }
        }

        [Fact]
        public void Find_in_the_selected_test_unit_names_the_test_case_whose_test_steps_hold_the_word()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                // The first test case has two variants, so the second test case's ID is also the ID
                // of a variant of the first.
                foreach (var (title, steps) in new[] { ("Password reset", new[] { "Press reset", "Press reset twice" }), ("Logout button", new[] { "Click the red icon" }) })
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                    foreach (var step in steps)
                    {
                        var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                        variant.TestCase = testCase;
                        variant.IsPrimary = step == steps[0];
                        variant.TestStepsDescription = step;
                        variant.Store();
                    }
                }

                var found = new List<string>();
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                worker.ProgressChanged += (sender, e) => found.Add(((SearchForAllResultItem)e.UserState).Name);
                SearchForAllController.PerformSearch(worker, new SearchForAllInfo { SearchFor = "red icon", SearchIn = SearchForAllInWhat.SelectedTreeNode, CurrentlySelectedObjectInTree = unit }, project);

                Assert.Contains("Logout button", found);
                Assert.DoesNotContain("Password reset", found);
            }
        }
    }
}
