/*
 * PlugInManager looks for this interface when it loads plug-ins, and GetTfsConnect returns the
 * first instance found. Its query members take the ITfsProject handles from GetProjects or
 * GetProject and return work items as ITfsWorkItem arrays.
 * GetPlannedTestCaseResultItemCommunication supplies the test-wizard part.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    using System.Windows.Forms;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// What a Team Foundation Server plug-in offers: its settings per project and object, and
    /// reading work items of a server project.
    /// </summary>
    public interface ITfsConnect
    {
        bool IsEnabled { get; }

        bool IsTestWizardIntegrationEnabled { get; }

        bool IsConfigurable(DBObjectBase item);

        bool IsConfigured(Project project);

        void Configure(IWin32Window owner, Project project);

        string GetUserFriendlyConfigurationSummary(Project project);

        ITfsProject[] GetProjects();

        ITfsProject GetProject(string name);

        ITfsStoredQuery[] GetStoredQueries(ITfsProject project);

        ITfsWorkItemType[] GetWorkItemTypes(ITfsProject project);

        ITfsWorkItem[] GetWorkItemsByStoredQuery(ITfsProject project, ITfsStoredQuery storedQuery);

        ITfsWorkItem[] GetWorkItemsByIDs(ITfsProject project, int[] identifiers);

        ITfsWorkItem[] GetWorkItemsByTitle(ITfsProject project, string title, string type);

        ITfsWorkItem GetWorkItemByID(ITfsProject project, int identifier);

        ITfsPlannedTestCaseResultItemCommunication GetPlannedTestCaseResultItemCommunication();
    }
}
