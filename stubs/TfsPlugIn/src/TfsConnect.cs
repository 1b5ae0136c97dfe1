// Stand-in for the Team Foundation Server plug-in's connector: the program finds it in its PlugIns
// folder; it keeps its settings per project and reads team projects, stored queries, work item types
// and work items from the server that the current project's settings name.
namespace TfsPlugIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using SybeNix.PlugInConnector.Specific.Tfs;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TfsConnect : ITfsConnect
    {
        private readonly TfsResultItemCommunication _resultItemCommunication;

        public TfsConnect()
        {
            _resultItemCommunication = new TfsResultItemCommunication(this);
        }

        public bool IsEnabled => true;

        /// <summary>
        /// The test wizard shows the plug-in's part while the current project is connected.
        /// </summary>
        public bool IsTestWizardIntegrationEnabled => currentProject != null && IsConfigured(currentProject);

        /// <summary>
        /// The connection is one per project; it can be set from the edit form of any item.
        /// </summary>
        public bool IsConfigurable(DBObjectBase item) => item != null;

        public bool IsConfigured(Project project) => TfsSettings.Load(project).IsConfigured;

        public void Configure(IWin32Window owner, Project project)
        {
            using (var form = new TfsConfigurationForm(TfsSettings.Load(project)))
            {
                if (form.ShowDialog(owner) == DialogResult.OK)
                {
                    form.Settings.Store(project);
                }
            }
        }

        public string GetUserFriendlyConfigurationSummary(Project project)
        {
            var settings = TfsSettings.Load(project);
            if (!settings.IsConfigured)
            {
                return "No Team Foundation Server is configured for this project. Press \"Configure\" to set its address.";
            }

            return string.Join(Environment.NewLine,
                "Server: " + settings.ServerUrl,
                "Collection: " + (string.IsNullOrEmpty(settings.Collection) ? "(in the server address)" : settings.Collection),
                "Project: " + (string.IsNullOrEmpty(settings.ProjectName) ? "(all projects)" : settings.ProjectName),
                "User: " + (string.IsNullOrEmpty(settings.UserName) ? "(none)" : settings.UserName));
        }

        public ITfsProject[] GetProjects()
        {
            var settings = currentSettings;
            var client = new TfsRestClient(settings);
            if (!string.IsNullOrEmpty(settings.ProjectName))
            {
                var project = client.GetProject(settings.ProjectName);
                return project == null ? new ITfsProject[0] : new ITfsProject[] { new TfsProject((string)project["name"]) };
            }

            return client.GetProjects()["value"].Select(p => (ITfsProject)new TfsProject((string)p["name"])).OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase).ToArray();
        }

        public ITfsProject GetProject(string name)
        {
            var project = new TfsRestClient(currentSettings).GetProject(name);
            return project == null ? null : new TfsProject((string)project["name"]);
        }

        public ITfsStoredQuery[] GetStoredQueries(ITfsProject project)
        {
            var client = new TfsRestClient(currentSettings);
            var result = new List<ITfsStoredQuery>();
            foreach (var item in client.GetQueries(project.Name, null)["value"])
            {
                addQueries(client, project.Name, item, result);
            }

            return result.ToArray();
        }

        public ITfsWorkItemType[] GetWorkItemTypes(ITfsProject project)
        {
            return new TfsRestClient(currentSettings).GetWorkItemTypes(project.Name)["value"].Select(t => (ITfsWorkItemType)new TfsWorkItemType((string)t["name"])).ToArray();
        }

        public ITfsWorkItem[] GetWorkItemsByStoredQuery(ITfsProject project, ITfsStoredQuery storedQuery)
        {
            var client = new TfsRestClient(currentSettings);
            return workItems(client, project, client.RunStoredQuery(project.Name, ((TfsStoredQuery)storedQuery).ID));
        }

        public ITfsWorkItem[] GetWorkItemsByIDs(ITfsProject project, int[] identifiers)
        {
            return workItems(new TfsRestClient(currentSettings), project, identifiers);
        }

        /// <summary>
        /// The work items of the project whose title contains the text, of the type where one is given.
        /// </summary>
        public ITfsWorkItem[] GetWorkItemsByTitle(ITfsProject project, string title, string type)
        {
            var wiql = "SELECT [System.Id] FROM WorkItems WHERE [System.TeamProject] = @project AND [System.Title] CONTAINS " + wiqlText(title);
            if (!string.IsNullOrEmpty(type))
            {
                wiql += " AND [System.WorkItemType] = " + wiqlText(type);
            }

            var client = new TfsRestClient(currentSettings);
            return workItems(client, project, client.RunWiql(project.Name, wiql + " ORDER BY [System.Id]"));
        }

        public ITfsWorkItem GetWorkItemByID(ITfsProject project, int identifier)
        {
            var client = new TfsRestClient(currentSettings);
            var workItem = client.GetWorkItem(identifier);
            return workItem == null ? null : new TfsWorkItem(workItem, fieldNames(client, project));
        }

        public ITfsPlannedTestCaseResultItemCommunication GetPlannedTestCaseResultItemCommunication() => _resultItemCommunication;

        private static Project currentProject => Host.Current?.CurrentProject;

        private static TfsSettings currentSettings => TfsSettings.Load(currentProject);

        private static ITfsWorkItem[] workItems(TfsRestClient client, ITfsProject project, int[] ids)
        {
            if (ids.Length == 0)
            {
                return new ITfsWorkItem[0];
            }

            var names = fieldNames(client, project);
            return client.GetWorkItems(ids).Select(w => (ITfsWorkItem)new TfsWorkItem(w, names)).ToArray();
        }

        /// <summary>
        /// The fields' names ("Title") by their reference names ("System.Title").
        /// </summary>
        private static Dictionary<string, string> fieldNames(TfsRestClient client, ITfsProject project)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (project != null)
            {
                foreach (var field in client.GetFields(project.Name)["value"])
                {
                    result[(string)field["referenceName"]] = (string)field["name"];
                }
            }

            return result;
        }

        private static void addQueries(TfsRestClient client, string project, JToken item, List<ITfsStoredQuery> result)
        {
            if (!((bool?)item["isFolder"] ?? false))
            {
                result.Add(new TfsStoredQuery((string)item["id"], (string)item["path"]));
                return;
            }

            var children = item["children"];
            if (children == null && ((bool?)item["hasChildren"] ?? false))
            {
                children = client.GetQueries(project, (string)item["id"])["children"];
            }

            foreach (var child in children ?? new JArray())
            {
                addQueries(client, project, child, result);
            }
        }

        private static string wiqlText(string text) => "'" + text.Replace("'", "''") + "'";
    }
}
