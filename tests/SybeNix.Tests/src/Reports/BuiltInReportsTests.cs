using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Reports
{
    public class BuiltInReportsTests
    {
        [Fact]
        public void TestRunReportIsFilledFromTheRunsResults()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                unit.Title = "Login";
                unit.TestPlan = plan;
                unit.Store();
                foreach (var title in new[] { "Log in with a valid password", "Log in with a wrong password" })
                {
                    var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                    testCase.TestCaseTitle = title;
                    testCase.TestPlan = plan;
                    testCase.PlannedTestUnit = unit;
                    testCase.Store();
                    var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                    variant.PlannedTestCase = testCase;
                    variant.IsPrimary = true;
                    variant.Store();
                }

                var run = project.TestRunManager.CreateNewTestRun();
                run.Name = "First run";
                run.TestPlan = plan;
                run.State = TestRunState.Running;
                run.FillFromTemplate();
                var item = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation())
                    .Single(v => v.PlannedTestCase.TestCaseTitle == "Log in with a wrong password").ResultItem;
                item.TestResult = project.TestResultManager.GetTestResultByName("Failed");
                item.Store();

                var central = new BuiltInReportCentral(project);
                var info = central.GetVisibleReports(ForTreeElementTypes.TestRun).Single();
                var report = (ReportBase)System.Activator.CreateInstance(info.ReportType);
                info.GenerateAndAssignDataSource(report, project, project.Settings.CurrentUser,
                    new Dictionary<string, string> { { ReportParameterStandardNames.ElementID, run.ID.ToString(CultureInfo.InvariantCulture) } });

                var text = report.DocumentText;
                Assert.Contains("Log in with a valid password", text);
                Assert.Contains("Log in with a wrong password", text);
                Assert.Contains("Failed", text);
            }
        }
    }
}
