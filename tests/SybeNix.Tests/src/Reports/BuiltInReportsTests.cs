/*
 * Fills the built-in reports from small projects and checks their printed text. makeRun builds a
 * test plan with two cases and a run where the second case failed. makeReviewedUnit builds a test
 * unit tree with review states. print then finds a report by name among those visible for a tree
 * element type, creates it and assigns its data source for one element ID. It can also set the
 * chosen run parameters before reading the document text. Every test works in its own temporary
 * ProjectFolder.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Reports
{
    public class BuiltInReportsTests
    {
        /// <summary>
        /// A plan with two test cases and a run of it in which the second one failed.
        /// </summary>
        internal static TestRun makeRun(Project project)
        {
            // Each object is stored before later objects refer to it, so the plan has an ID before
            // the unit and cases point at it.
            var plan = project.TestPlanManager.CreateNewTestPlan();
            plan.Name = "Smoke test";
            plan.Store();
            var unit = project.TestRunManager.CreateNewPlannedTestUnit();
            unit.Title = "Login";
            unit.TestPlan = plan;
            unit.Store();
            // Each case gets one primary variant, because the run is filled from variants and
            // reads its results through them.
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
            // FillFromTemplate creates the run's result items from the plan. Only after this does
            // each variant have a ResultItem to set.
            run.FillFromTemplate();
            // Single fails if the title is missing or appears twice, so the fixed titles above
            // must stay unique.
            var item = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation())
                .Single(v => v.PlannedTestCase.TestCaseTitle == "Log in with a wrong password").ResultItem;
            // Only the wrong-password case is marked Failed. The valid-password case keeps
            // whatever result FillFromTemplate gave it.
            item.TestResult = project.TestResultManager.GetTestResultByName("Failed");
            item.Store();
            return run;
        }

        /// <summary>
        /// The printed text of the report of that name offered on that tree element type,
        /// filled for the element of that ID.
        /// </summary>
        private static string print(Project project, string forTreeElementType, string reportName, int elementID, params int[] chosenRunIDs)
        {
            // Single needs exactly one report of that name to be visible for the given tree
            // element type. Otherwise the lookup throws before any report is made.
            var info = new BuiltInReportCentral(project).GetVisibleReports(forTreeElementType).Single(r => r.Name == reportName);
            // The report type is created through Activator, so it must have a public parameterless
            // constructor.
            var report = (ReportBase)System.Activator.CreateInstance(info.ReportType);
            // The element ID goes in as an invariant-culture string under the standard parameter
            // name, so machine culture settings cannot change the digits.
            info.GenerateAndAssignDataSource(report, project, project.Settings.CurrentUser,
                new Dictionary<string, string> { { ReportParameterStandardNames.ElementID, elementID.ToString(CultureInfo.InvariantCulture) } });
            // The run IDs fill parameters testlauf1, testlauf2 and so on, in the order they are
            // passed. Reports without such parameters are given none.
            for (var i = 0; i < chosenRunIDs.Length; i++)
            {
                report.Parameters["testlauf" + (i + 1)].Value = chosenRunIDs[i];
            }

            return report.DocumentText;
        }

        [Fact]
        public void TestRunReportIsFilledFromTheRunsResults()
        {
            using (var folder = new ProjectFolder())
            {
                var run = makeRun(folder.Project);

                // The test run report is filled for the run's ID, so it should show both case
                // titles and the Failed result.
                var text = print(folder.Project, ForTreeElementTypes.TestRun, ReportResources.TestRun_Standard_Report, run.ID);
                Assert.Contains("Log in with a valid password", text);
                Assert.Contains("Log in with a wrong password", text);
                Assert.Contains("Failed", text);
            }
        }

        [Fact]
        public void TestPlanReportIsFilledFromThePlansCumulatedResults()
        {
            using (var folder = new ProjectFolder())
            {
                var run = makeRun(folder.Project);

                // The plan report takes the plan's ID, not the run's, and reads the plan's results
                // from its runs.
                var text = print(folder.Project, ForTreeElementTypes.TestPlan, ReportResources.TestPlan_Standard_Report, run.TestPlan.ID);
                Assert.Contains("Smoke test", text);
                Assert.Contains("Log in with a wrong password", text);
                Assert.Contains("Failed", text);
            }
        }

        [Fact]
        public void CompareReportChartsTheResultsOfTheTwoChosenRuns()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var first = makeRun(project);
                var second = project.TestRunManager.CreateNewTestRun();
                second.Name = "Second run";
                second.TestPlan = first.TestPlan;
                second.State = TestRunState.Running;
                // The second run comes from the same plan, so it has the same two cases. All of
                // its results are set to Passed below.
                second.FillFromTemplate();
                foreach (var variant in second.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()))
                {
                    variant.ResultItem.TestResult = project.TestResultManager.GetTestResultByName("Passed");
                    variant.ResultItem.Store();
                }

                // The compare report gets the plan ID and both run IDs. In the first run 1 of 2
                // cases failed, giving Failed: 50. In the second run 2 of 2 passed, giving Passed:
                // 100.
                var text = print(project, ForTreeElementTypes.TestPlan, ReportResources.TestPlan_Compare_Report, first.TestPlan.ID, first.ID, second.ID);
                Assert.Contains("First run", text);
                Assert.Contains("Second run", text);
                Assert.Contains("Failed: 50", text);
                Assert.Contains("Passed: 100", text);
            }
        }

        /// <summary>
        /// A test unit "Login" with one test case of its own (unreviewed) and a sub test unit
        /// "Passwords" whose test case is in review; the project has review switched on.
        /// </summary>
        private static TestUnit makeReviewedUnit(Project project)
        {
            // Review is switched on and stored first, since the review reports rely on this
            // project setting.
            project.Settings.ReviewSettings.EnableReview = true;
            project.Settings.Store();
            var login = project.TestUnitManager.CreateNewTestUnit();
            login.Title = "Login";
            login.Store();
            var passwords = project.TestUnitManager.CreateNewTestUnit();
            passwords.Title = "Passwords";
            passwords.Parent = login;
            passwords.Store();
            // Each tuple gives a case its title, its unit and its review state. Login's own case
            // stays unreviewed, and the case in the sub-unit Passwords is in review.
            foreach (var (title, unit, state) in new[] { ("Log in", login, ReviewItemState.Unreviewed), ("Wrong password", passwords, ReviewItemState.InReview) })
            {
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = title;
                testCase.TestUnit = unit;
                testCase.ReviewState = state;
                testCase.Store();
            }

            return login;
        }

        [Fact]
        public void EvaluateReportShowsTheReviewStatesPerSubTestUnit()
        {
            using (var folder = new ProjectFolder())
            {
                var login = makeReviewedUnit(folder.Project);

                // For Login, its own unreviewed case gives In review: 0 and the sub-unit Login /
                // Passwords gives In review: 1. The plain In review text is the state of the Wrong
                // password row.
                var text = print(folder.Project, ForTreeElementTypes.TestUnit, ReportResources.TestUnit_Evaluate_Report, login.ID);
                Assert.Contains("Login / Passwords", text);
                Assert.Contains("Wrong password", text);
                Assert.Contains("In review", text);
                Assert.Contains("In review: 0", text);
                Assert.Contains("In review: 1", text);
            }
        }

        [Fact]
        public void ReviewStateReportCountsTheWholeLibraryFromEveryTestUnitTreeElement()
        {
            using (var folder = new ProjectFolder())
            {
                makeReviewedUnit(folder.Project);

                // The report is asked for on the test case tree element with ID 0, yet it is
                // expected to count the whole library: one unreviewed case and one in review.
                var text = print(folder.Project, ForTreeElementTypes.TestCase, ReportResources.TestUnit_ReviewState_Report, 0);
                Assert.Contains("Log in", text);
                Assert.Contains("Login / Passwords", text);
                Assert.Contains("Unreviewed: 1", text);
                Assert.Contains("In review: 1", text);
                // Exactly two reports whose names start with Review are expected to be offered on
                // test unit elements.
                Assert.Equal(2, new BuiltInReportCentral(folder.Project).GetVisibleReports(ForTreeElementTypes.TestUnit).Count(r => r.Name.StartsWith("Review")));
            }
        }
    }
}
