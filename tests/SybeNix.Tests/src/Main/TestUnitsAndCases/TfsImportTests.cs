/*
 * Tests the work item import against a local HTTP listener that answers fixed JSON for each REST
 * path. The test stores the connection settings in a freshly loaded project and asks TfsConnect
 * for the projects, stored queries and query results. It then imports the work items with the
 * standard field associations into a new unit. Titles, steps text, the work item ID and assignee
 * attributes are checked, and every request must have sent Basic authorization. The host and
 * project are always restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SybeNix.Main.AppHost;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Tests.Runtime;
using TfsPlugIn;
using Xunit;
using ZetaIpc.Runtime.Heap;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TfsImportTests
    {
        /// <summary>
        /// Builds the JSON of one work item of type "Test Case". Title and description are pasted
        /// in without escaping, so they must not contain quotes or backslashes.
        /// </summary>
        private static string workItem(int id, string title, string description) =>
            "{\"id\":" + id + ",\"fields\":{\"System.Id\":" + id + ",\"System.WorkItemType\":\"Test Case\",\"System.State\":\"Ready\",\"System.Title\":\"" + title +
            "\",\"System.Description\":\"" + description + "\",\"System.AssignedTo\":{\"displayName\":\"Jane Doe\"}}}";

        /// <summary>
        /// A TFS REST endpoint on a free port of 127.0.0.1 answering each path with its JSON; the
        /// authorization headers it got go to the list.
        /// </summary>
        private static HttpListener serve(int port, Dictionary<string, string> answers, List<string> authorizations)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The request loop runs on a pool thread while the test goes on. GetContext blocks
            // until the next request arrives.
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    // Every request adds its Authorization header, or null if it had none, so the
                    // check at the end covers every call.
                    authorizations.Add(context.Request.Headers["Authorization"]);
                    string answer;
                    // The answer is picked by AbsolutePath, so query strings do not affect the
                    // match. Unknown paths get 404.
                    context.Response.StatusCode = answers.TryGetValue(context.Request.Url.AbsolutePath, out answer) ? 200 : 404;
                    // A 404 still carries a body, "{}", since answer is null there.
                    var bytes = Encoding.UTF8.GetBytes(answer ?? "{}");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }

        [Fact]
        public void The_work_items_of_a_stored_query_on_the_server_become_test_cases_with_their_fields()
        {
            var previous = Host.CurrentInstance;
            // A free port is picked so the listener does not clash with anything already bound.
            var port = IpcEndpoint.GetFreePort();
            var authorizations = new List<string>();
            // Paths start with "/tfs/DefaultCollection", built from the server URL and collection
            // stored below. The queries answer nests query "q1" inside a folder, and the wiql
            // answer returns work items 7 and 8.
            var answers = new Dictionary<string, string>
            {
                ["/tfs/DefaultCollection/_apis/projects"] = "{\"count\":1,\"value\":[{\"id\":\"p\",\"name\":\"Demo\"}]}",
                ["/tfs/DefaultCollection/Demo/_apis/wit/queries"] = "{\"value\":[{\"id\":\"f\",\"path\":\"Shared Queries\",\"isFolder\":true,\"children\":[{\"id\":\"q1\",\"path\":\"Shared Queries/All\"}]}]}",
                ["/tfs/DefaultCollection/Demo/_apis/wit/wiql/q1"] = "{\"queryType\":\"flat\",\"workItems\":[{\"id\":7},{\"id\":8}]}",
                ["/tfs/DefaultCollection/Demo/_apis/wit/fields"] = "{\"value\":[{\"referenceName\":\"System.Id\",\"name\":\"ID\"},{\"referenceName\":\"System.Title\",\"name\":\"Title\"}," +
                    "{\"referenceName\":\"System.Description\",\"name\":\"Description\"},{\"referenceName\":\"System.AssignedTo\",\"name\":\"Assigned To\"}]}",
                ["/tfs/DefaultCollection/_apis/wit/workitems"] = "{\"count\":2,\"value\":[" + workItem(7, "Login", "Enter the password") + "," + workItem(8, "Logout", "Press logout") + "]}"
            };
            using (var folder = new ProjectFolder())
            using (serve(port, answers, authorizations))
            {
                var host = new MainHost();
                Host.CurrentInstance = host;
                // A fresh project is created on the host and loaded from the temporary folder
                // before any settings are stored in it.
                host.RecreateProject();
                host.CurrentProject.Load(folder.Folder);
                try
                {
                    var project = host.CurrentProject;
                    // The stored settings point the connection at the local listener.
                    new TfsSettings { ServerUrl = "http://127.0.0.1:" + port + "/tfs", Collection = "DefaultCollection", UserName = "tester", Password = "token" }.Store(project);
                    var tfs = new TfsConnect();
                    var tfsProject = tfs.GetProjects().Single();
                    var unit = project.TestUnitManager.CreateNewTestUnit();
                    unit.Title = "Imported";
                    unit.Store();
                    var information = new TestCaseTfsImportInformation
                    {
                        TfsProjectName = tfsProject.Name, ParentTestUnit = unit, Associations = new TfsImportAssociationInformationCollection(),
                        WorkItems = tfs.GetWorkItemsByStoredQuery(tfsProject, tfs.GetStoredQueries(tfsProject).Single())
                    };
                    // The standard associations map the work item fields into case titles, steps
                    // and attributes.
                    information.Associations.AddRange(TestCaseTfsImportController.GetStandardAssociations());

                    // The import's result must count both work items.
                    Assert.Equal(2, new TestCaseTfsImportController(project).Import(null, information).ImportedWorkItemCount);
                    var cases = unit.ChildTestCases.OrderBy(c => c.Title).ToList();
                    Assert.Equal(new[] { "Login", "Logout" }, cases.Select(c => c.Title));
                    // The test only checks that the description appears within the steps, not that
                    // the steps equal it.
                    Assert.Contains("Enter the password", cases[0].PrimaryVariant.TestStepsDescription);
                    // The work item ID is stored as the attribute "Tfs.WorkItemID" with value "7",
                    // for the case sorted first, "Login".
                    Assert.Equal("7", project.AttributeManager.GetCumulatedAttributeValue(cases[0], "Tfs.WorkItemID"));
                    Assert.Equal("Jane Doe", project.AttributeManager.GetCumulatedAttributeValue(cases[0], "Tfs.AssignedTo"));
                    // Every header must be "Basic " followed by the Base64 of the stored user name
                    // and password joined by a colon.
                    Assert.All(authorizations, a => Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("tester:token")), a));
                }
                finally
                {
                    // The project is closed and the previous host restored even when an assertion
                    // failed.
                    host.CurrentProject.Close(null, false);
                    Host.CurrentInstance = previous;
                }
            }
        }
    }
}
