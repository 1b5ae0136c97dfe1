/*
 * Runs the find-in-all search over test cases and checks which test case names it reports. The
 * first test matches a word that one case holds in both its title and its steps; it sets up the
 * MainHost by hand and puts the previous host back at the end. The second limits the search to the
 * selected unit and matches a phrase that only the second case's steps hold. Cases are made by the
 * addCase helper of TestCaseExportImportTests, which takes project, unit, title and step text and
 * returns the case.
 */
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
                // Set before any item is stored, as in the other find-in-all tests.
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                TestCaseExportImportTests.addCase(project, unit, "Password reset", "Press reset");
                TestCaseExportImportTests.addCase(project, unit, "Logout button", "Press logout");

                // Searching the whole tree for reset matches the first case in both its title and
                // its steps; Contains only requires that it appears, not how often.
                var found = search(project, new SearchForAllInfo { SearchFor = "reset", SearchIn = SearchForAllInWhat.EntireTree });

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
                var reset = TestCaseExportImportTests.addCase(project, unit, "Password reset", "Press reset");
                // A search that confused variant IDs with test case IDs would then report Password
                // reset for the hit in the second case's steps.
                var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                variant.TestCase = reset;
                variant.TestStepsDescription = "Press reset twice";
                variant.Store();
                TestCaseExportImportTests.addCase(project, unit, "Logout button", "Click the red icon");

                // Only the second case's steps hold the phrase red icon and neither title does, so
                // a hit can only come from the steps.
                var found = search(project, new SearchForAllInfo { SearchFor = "red icon", SearchIn = SearchForAllInWhat.SelectedTreeNode, CurrentlySelectedObjectInTree = unit });

                Assert.Contains("Logout button", found);
                Assert.DoesNotContain("Password reset", found);
            }
        }

        /// <summary>
        /// The names of the results that the search reports, in the order reported.
        /// </summary>
        private static List<string> search(SybeNix.Runtime.Code.BusinessLogic.Projects.Project project, SearchForAllInfo info)
        {
            var found = new List<string>();
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            // Only the Name of each result is kept, so these tests never compare paths.
            worker.ProgressChanged += (sender, e) => found.Add(((SearchForAllResultItem)e.UserState).Name);
            SearchForAllController.PerformSearch(worker, info, project);
            return found;
        }
    }
}
