/*
 * Checks that the planned test case edit form, opened read-only for a planned case with no
 * variants, shows the case's title in its title box. The case is stored in a planned unit of a new
 * plan. The form is shown modelessly, read at once and closed.
 */
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class PlannedTestCaseEditFormTests
    {
        [Fact]
        public void A_planned_test_case_without_variants_opens_with_its_title()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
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
                testCase.TestPlan = plan;
                testCase.Store();

                // Properties set in the object initializer are in place before Show loads the
                // form.
                using (var form = new PlannedTestCaseEditForm { PlannedTestCase = testCase, IsReadOnly = true })
                {
                    form.Show();
                    // The title box is found by name anywhere in the form.
                    Assert.Equal("Log in", form.Controls.Find("titleTextBox", true)[0].Text);
                    form.Close();
                }
            }
        }
    }
}
