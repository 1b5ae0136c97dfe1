/*
 * Checks that refreshing an issue's state from the tracker records the reported state on the item
 * linked to a test case. A second refresh with the same answer counts as unchanged. A local
 * HttpListener plays the tracker and answers a fixed number of calls with the same JSON. The test
 * swaps Host.CurrentInstance to a ProjectHost and restores it afterwards. The module runs its
 * actions at once on the test thread.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class BugTrackerStatusTests
    {
        /// <summary>
        /// The base constructor gets a function that here gives null and a runner that invokes each
        /// action immediately.
        /// </summary>
        private sealed class Module : BugTrackerModuleBase
        {
            public Module(Project project)
                : base(() => null, action => action(), project)
            {
            }
        }

        /// <summary>
        /// A tracker that answers every call with the given JSON and counts the calls.
        /// </summary>
        private static Task<int> serve(HttpListener listener, string answer, int calls)
        {
            // GetContext blocks until a request comes, so the task completes only after exactly
            // calls requests. Reading Result before that blocks the test.
            return Task.Run(() =>
            {
                for (var i = 0; i < calls; i++)
                {
                    var context = listener.GetContext();
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }

                return calls;
            });
        }

        [Fact]
        public void AnIssueLinkedToATestCaseKeepsTheStateTheTrackerReports()
        {
            var port = new Random().Next(20000, 60000);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Two answers are served, one for each refresh below. The tracker gives the ID as the
            // string "42", while the stored item holds the number 42.
            var tracker = serve(listener, "{\"Issue\":{\"IssueID\":\"42\",\"State\":\"resolved\"}}", 2);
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
                    project.Settings.CurrentUserSamName = "tester";
                    var module = new Module(project);
                    new ProjectPropertyGridProvider(module, project).BugTrackerWebServiceUrl = "http://127.0.0.1:" + port + "/tracker";
                    // Both test cases share one unit, so the empty result for logout shows items
                    // follow their owner object, not its unit.
                    var unit = project.TestUnitManager.CreateNewTestUnit();
                    unit.Store();
                    var login = project.TestCaseManager.CreateNewTestCase();
                    login.Title = "Log in";
                    login.TestUnit = unit;
                    login.Store();
                    var logout = project.TestCaseManager.CreateNewTestCase();
                    logout.TestUnit = unit;
                    logout.Store();
                    var item = module.BugTrackerItemManager.CreateNewBugTrackerItem();
                    item.IssueID = 42;
                    item.OwnerObject = login;
                    item.Store();

                    var controller = new BugTrackerStatusController(project);
                    // The first refresh finds a new state and counts one change. The second gets
                    // the same "resolved" and counts it as unchanged, with no errors.
                    var first = controller.RefreshStatusFromBugTracker(login, module, () => null, a => a(), null, null);
                    var second = controller.RefreshStatusFromBugTracker(login, module, () => null, a => a(), null, null);

                    Assert.Equal(1, first.ChangedCount);
                    Assert.Equal(1, second.UnchangedCount);
                    Assert.Equal(0, second.ErrorCount);
                    var found = module.BugTrackerItemManager.GetBugTrackerItemsForObject(login);
                    Assert.Equal("resolved", Assert.Single(found).State);
                    Assert.Equal(login.ID, found[0].OwnerObject.ID);
                    Assert.Empty(module.BugTrackerItemManager.GetBugTrackerItemsForObject(logout));
                    // Equals 2 only once both requests have been served, which proves each refresh
                    // called the tracker.
                    Assert.Equal(2, tracker.Result);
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
