/*
 * Checks that the test plan summary template, rendered for one selected plan, shows the plan's
 * name encoded, the count of planned test cases and the count of each result. The setup builds a
 * plan with one planned unit, one planned case and its primary variant. It then adds a finished
 * run filled from the plan, whose every variant is marked Failed. Selection is the render scope
 * passed to the renderer: no selected types and a collection holding only the plan.
 */
using System;
using System.IO;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.Templates
{
    public class SummaryTemplateTests
    {
        private sealed class Selection : IRenderScopeContextProvider
        {
            public object[] SelectedObjectTypes => new object[0];

            /// <summary>
            /// The get-only auto property keeps one collection per instance, so the objects the
            /// test adds are the ones the renderer is given.
            /// </summary>
            public DBObjectBaseCollection SelectedObjects { get; } = new DBObjectBaseCollection();
        }

        [Fact]
        public void The_summary_of_a_test_plan_shows_its_name_planned_test_cases_and_results()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = project.TestPlanManager.CreateNewTestPlan();
                // The ampersand checks that the name is written encoded, as &amp;.
                plan.Name = "Smoke & sanity";
                plan.Store();
                var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                unit.Title = "Login";
                unit.TestPlan = plan;
                unit.Store();
                var planned = project.TestRunManager.CreateNewPlannedTestCase();
                planned.TestCaseTitle = "Log in";
                planned.TestPlan = plan;
                planned.PlannedTestUnit = unit;
                planned.Store();
                var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                variant.PlannedTestCase = planned;
                variant.IsPrimary = true;
                variant.Store();
                var run = project.TestRunManager.CreateNewTestRun();
                run.TestPlan = plan;
                run.State = TestRunState.Finished;
                // Filling the run from its plan gives it the plan's variants, each with a result
                // item to mark.
                run.FillFromTemplate();
                // Every variant of the run, here just one, gets the Failed result and is stored,
                // so the summary counts one failure.
                foreach (var ranVariant in run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()))
                {
                    ranVariant.ResultItem.TestResult = project.TestResultManager.GetTestResultByName("Failed");
                    ranVariant.ResultItem.Store();
                }

                var selection = new Selection();
                selection.SelectedObjects.Add(plan);
                // The template is read from the test output folder, under Resources, Templates,
                // testplan.
                var template = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Templates", "testplan", "main-summary.html"));
                var html = RenderInterpreter.QuickRender(project, template, selection, null);

                Assert.Contains("<h1>Smoke &amp; sanity</h1>", html);
                // The markup is matched exactly, with the header and value cells next to each
                // other and no whitespace between them.
                Assert.Contains("<th>Planned test cases</th><td>1</td>", html);
                Assert.Contains("<th>Failed</th><td>1</td>", html);
            }
        }
    }
}
