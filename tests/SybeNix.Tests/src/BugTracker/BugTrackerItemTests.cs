/*
 * Tests bug-tracker items against a throwaway project: linking an issue to a test-case result and
 * finding it again, drawing an issue's text and files from a result, importing tracker notes, and
 * filing an issue through the tracker web service. Tests that need the current host set
 * Host.CurrentInstance to a ProjectHost for the project and put the old one back in finally. The
 * HTTP tests start an HttpListener on a random local port and a background task that answers
 * exactly one request. That task returns what the test checks about the request: its path or its
 * body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.PlugInConnector.Common;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Tests.Main.AppHost;
using SybeNix.Tests.Runtime;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class BugTrackerItemTests
    {
        [Fact]
        public void IssueFiledForAResultIsFoundAgainForThatResult()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Host.CurrentInstance is set through the type and is shared by everything that
                // reads it, so the old value is saved and put back in finally even when an
                // assertion throws.
                var previous = Host.CurrentInstance;
                Host.CurrentInstance = new ProjectHost(project);
                try
                {
                    var result = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                    result.TestResult = project.TestResultManager.GetTestResultByName("Failed");
                    result.Store();
                    // This result gets no issue; the last assertion uses it to show that the
                    // lookup filters by result instead of returning every item.
                    var other = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                    other.Store();

                    var manager = new BugTrackerItemManager(project);
                    var item = manager.CreateNewBugTrackerItem();
                    item.IssueID = 42;
                    // With both IDs set, the check below expects AlternativeIssueIDIntelligent to
                    // give "WEB-42", not 42.
                    item.AlternativeIssueID = "WEB-42";
                    item.PlannedTestCaseResultItemID = result.ID;
                    item.UserSamNameCreated = "tester";
                    item.Store();

                    // A second manager does the lookup, so the check does not rest on the manager
                    // instance that created and stored the item.
                    var found = new BugTrackerItemManager(project).GetBugTrackerItemsForObject(result);
                    Assert.Single(found);
                    Assert.Equal("WEB-42", found[0].AlternativeIssueIDIntelligent);
                    Assert.Equal(result.ID, found[0].PlannedTestCaseResultItem.ID);
                    // A lookup by the tracker's issue number, 42, scoped to the same result, must
                    // return the very item stored above.
                    Assert.Equal(item.ID, manager.GetBugTrackerItemsByBugId(42, result).ID);
                    Assert.Empty(manager.GetBugTrackerItemsForObject(other));
                }
                finally
                {
                    Host.CurrentInstance = previous;
                }
            }
        }

        /// <summary>
        /// The base constructor gets a function that here gives null and a runner that calls each
        /// action at once, so the module's work runs on the test thread.
        /// </summary>
        private sealed class Module : BugTrackerModuleBase
        {
            public Module(Project project)
                : base(() => null, action => action(), project)
            {
            }
        }

        [Fact]
        public void AnIssueIsDrawnFromAResultWithItsTitlePlainDescriptionAndFiles()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The summary comes back as this title, so it is found through the result's
                // variant and its planned test case, not stored on the result itself.
                var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                testCase.TestCaseTitle = "Log in with a valid password";
                testCase.Store();
                var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                variant.PlannedTestCase = testCase;
                variant.IsPrimary = true;
                variant.Store();
                var result = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                result.PlannedTestCaseVariantID = variant.ID;
                // The expected description "Login & logout fail" shows the tags are dropped, &amp;
                // becomes &, and the trailing space is trimmed.
                result.DescriptionRaw = "<p>Login &amp; logout <b>fail</b></p> ";
                result.Store();
                var screenshot = project.AttachmentManager.CreateNewAttachment();
                // The attachment is tied to the result only through its table name and ID; the
                // check expects exactly this one file.
                screenshot.ObjectType = result.TableName;
                screenshot.ObjectID = result.ID;
                screenshot.FileName = screenshot.UserReadableName = "screen.png";
                screenshot.Store();

                new Module(project).ExtractInformation(result, out var summary, out var description, out var attachments);

                Assert.Equal("Log in with a valid password", summary);
                Assert.Equal("Login & logout fail", description);
                Assert.Equal("screen.png", attachments.Single().UserReadableName);
            }
        }

        [Fact]
        public void NotesAddedInTheTrackerAreImportedIntoTheTestCaseOfTheLinkedResult()
        {
            // Next's upper bound is exclusive, so the port lies in 20000 to 59999; Start throws if
            // another process already holds it.
            var port = new Random().Next(20000, 60000);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var asked = Task.Run(() =>
            {
                var context = listener.GetContext();
                // A single note for issue 42, dated one hour ahead of the local clock in the
                // sortable yyyy-MM-ddTHH:mm:ss form.
                var answer = Encoding.UTF8.GetBytes("[{\"BugID\":42,\"Date\":\"" + DateTime.Now.AddHours(1).ToString("s") +
                                                    "\",\"ReporterRealName\":\"Dev\",\"NoteText\":\"Fixed in build 7\"}]");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                // The path is returned so the test can check which call the controller made; the
                // listener answers any path under its prefix.
                return context.Request.Url.AbsolutePath;
            });
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var previous = Host.CurrentInstance;
                Host.CurrentInstance = new ProjectHost(project);
                try
                {
                    var tester = project.UserManager.CreateNewUser();
                    tester.SamName = "tester";
                    tester.Store();
                    // The current user is set to a stored user, since the HTTP tests in this file
                    // all set it before reaching the tracker.
                    project.Settings.CurrentUserSamName = "tester";
                    var module = new Module(project);
                    // The provider is dropped at once, so the URL must be stored by the setter
                    // where the module and controller later read it.
                    new ProjectPropertyGridProvider(module, project).BugTrackerWebServiceUrl = "http://127.0.0.1:" + port + "/tracker";
                    var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                    testCase.TestCaseTitle = "Log in";
                    testCase.Store();
                    var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                    variant.PlannedTestCase = testCase;
                    variant.Store();
                    var result = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                    result.PlannedTestCaseVariantID = variant.ID;
                    result.Store();
                    var item = module.BugTrackerItemManager.CreateNewBugTrackerItem();
                    item.IssueID = 42;
                    item.PlannedTestCaseResultItemID = result.ID;
                    item.Store();

                    var controller = new BugTrackerImportController(project);
                    // The controller finds item 42 and asks the tracker for its notes. Because the
                    // URL was set to /tracker, the request goes to /tracker/GetNotesForIssue.
                    var outcome = controller.CheckForModifiedBugTrackerIssues(module, null, null);

                    Assert.Equal("/tracker/GetNotesForIssue", asked.Result);
                    Assert.Equal(1, outcome.ImportedNoteCount);
                    // The result is read again by ID, and the note text must now be part of the
                    // description of its planned test case.
                    Assert.Contains("Fixed in build 7", project.TestRunManager.GetPlannedTestCaseResultItemByID(result.ID).PlannedTestCase.Description);
                    // The controller also keeps the outcome of its last check, and it must give
                    // the same count of 1.
                    Assert.Equal(1, controller.GetLastCheckResult().ImportedNoteCount);
                }
                finally
                {
                    Host.CurrentInstance = previous;
                    // Closing the listener frees the port for later tests.
                    listener.Close();
                }
            }
        }

        [Fact]
        public void AnIssueFiledWithPlaceholdersInItsSettingsReachesTheTrackerExpanded()
        {
            // This test runs inside MainHostProject, which supplies the project itself, so
            // Host.CurrentInstance is not set here.
            var port = new Random().Next(20000, 60000);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var asked = Task.Run(() =>
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    // The whole request body is returned so the test can parse the JSON the module
                    // sent.
                    body = reader.ReadToEnd();
                }
                var answer = Encoding.UTF8.GetBytes("{\"IssueID\":42}");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                return body;
            });
            using (var host = new MainHostProject())
            {
                try
                {
                    var project = host.MainHost.CurrentProject;
                    var tester = project.UserManager.CreateNewUser();
                    tester.SamName = "tester";
                    tester.Store();
                    project.Settings.CurrentUserSamName = "tester";
                    var module = new Module(project);
                    new ProjectPropertyGridProvider(module, project).BugTrackerWebServiceUrl = "http://127.0.0.1:" + port + "/tracker";
                    var result = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                    result.Store();

                    // The "$(UserName)" placeholder is expected in the body as
                    // Environment.UserName, under AdvancedSettings.Reporter.
                    module.DoAddBugTrackerItem(result, "Login fails", "Press login", new AttachmentCollection(),
                        new Dictionary<string, string> { { "Reporter", "$(UserName)" } });

                    Assert.Equal(Environment.UserName, (string)JObject.Parse(asked.Result)["AdvancedSettings"]["Reporter"]);
                    // The IssueID 42 from the tracker's answer ends up on the single item now
                    // linked to this result.
                    Assert.Equal(42, module.BugTrackerItemManager.GetBugTrackerItemsForObject(result).Single().IssueID);
                }
                finally
                {
                    listener.Close();
                }
            }
        }
    }
}
