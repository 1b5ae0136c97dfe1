using System.Collections.Generic;
using System.ComponentModel;
using SybeNix.Main.AppHost;
using SybeNix.Main.Search.ForAll;
using SybeNix.Runtime.Code.AppHost;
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
    }
}
