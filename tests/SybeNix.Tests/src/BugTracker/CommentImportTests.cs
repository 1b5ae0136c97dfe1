/*
 * The test runs a local HTTP listener that answers every request with one JSON note for issue 42
 * and points the project's bug tracker web service URL at it. It then builds one plan with a
 * single primary planned test case variant and makes two test runs from it, each with a bug
 * tracker item for issue 42 on its result. The import controller is asked to check only the first
 * run. The assertions cover four things: one note was imported, the listener saw exactly one
 * request, the note reached only the first run's test case description, and only that run has a
 * stored last check result. The host instance is swapped for a ProjectHost and restored in the
 * finally block, where the listener is also closed.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.ImportIntoPlannedTestCases;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class CommentImportTests
    {
        /// <summary>
        /// Passes the base a delegate that returns null, an invoker that runs each action at once
        /// on the calling thread, and the project.
        /// </summary>
        private sealed class Module : BugTrackerModuleBase
        {
            public Module(Project project)
                : base(() => null, action => action(), project)
            {
            }
        }

        [Fact]
        public void CommentsAreImportedOnlyIntoTheTestRunTheyAreAskedFor()
        {
            // Next's upper bound is exclusive, so the port lies between 20000 and 59999.
            var port = new Random().Next(20000, 60000);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var calls = 0;
            // GetContext blocks until a request arrives. Closing the listener in the finally block
            // makes it throw, and the empty catch then ends the loop and the task.
            var tracker = Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        // The count is raised on a pool thread and read by the test thread, so it
                        // is updated atomically.
                        Interlocked.Increment(ref calls);
                        // The note is dated one hour after now in the sortable "s" format, so it
                        // is later than anything stored during the test.
                        var answer = Encoding.UTF8.GetBytes("[{\"BugID\":42,\"Date\":\"" + DateTime.Now.AddHours(1).ToString("s") +
                                                            "\",\"ReporterRealName\":\"Dev\",\"NoteText\":\"Fixed in build 7\"}]");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The previous host is kept so the finally block can put it back even if an
                // assertion fails.
                var previous = Host.CurrentInstance;
                Host.CurrentInstance = new ProjectHost(project);
                try
                {
                    var tester = project.UserManager.CreateNewUser();
                    tester.SamName = "tester";
                    tester.Store();
                    project.Settings.CurrentUserSamName = "tester";
                    var module = new Module(project);
                    // The listener's prefix ends in "/", so it also receives requests for the
                    // "/tracker" path below it.
                    new ProjectPropertyGridProvider(module, project).BugTrackerWebServiceUrl = "http://127.0.0.1:" + port + "/tracker";
                    var plan = project.TestPlanManager.CreateNewTestPlan();
                    plan.Store();
                    var unit = project.TestRunManager.CreateNewPlannedTestUnit();
                    unit.TestPlan = plan;
                    unit.Store();
                    var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                    testCase.TestCaseTitle = "Log in";
                    testCase.TestPlan = plan;
                    testCase.PlannedTestUnit = unit;
                    testCase.Store();
                    var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                    variant.PlannedTestCase = testCase;
                    variant.IsPrimary = true;
                    variant.Store();
                    // Builds a run from the plan. Single fails unless the template yields exactly
                    // one variant. The result is stored before the bug tracker item names it as
                    // its owner.
                    TestRun makeRunWithIssue()
                    {
                        var run = project.TestRunManager.CreateNewTestRun();
                        run.TestPlan = plan;
                        run.FillFromTemplate();
                        var result = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().ResultItem;
                        result.Store();
                        var item = module.BugTrackerItemManager.CreateNewBugTrackerItem();
                        item.IssueID = 42;
                        item.OwnerObject = result;
                        item.Store();
                        return run;
                    }

                    var asked = makeRunWithIssue();
                    var other = makeRunWithIssue();

                    var controller = new BugTrackerImportIntoPlannedTestCasesController(project);
                    // Only the asked run is passed. The delegates mirror the ones the Module hands
                    // to its base.
                    var outcome = controller.CheckForModifiedBugTrackerIssues(asked, module, () => null, a => a(), null);

                    // Falls back to an empty string so the Contains checks always get a string,
                    // even when no description was set.
                    string descriptionIn(TestRun run) =>
                        run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().PlannedTestCase.Description ?? string.Empty;
                    Assert.Equal(1, outcome.ImportedNoteCount);
                    // A request for the other run's item would raise this count to 2.
                    Assert.Equal(1, calls);
                    Assert.Contains("Fixed in build 7", descriptionIn(asked));
                    Assert.DoesNotContain("Fixed in build 7", descriptionIn(other));
                    Assert.Equal(1, controller.GetLastCheckResult(asked).ImportedNoteCount);
                    // The other run was never checked, so the controller holds no result for it.
                    Assert.Null(controller.GetLastCheckResult(other));
                }
                finally
                {
                    Host.CurrentInstance = previous;
                    listener.Close();
                }
            }
        }
    }
}
