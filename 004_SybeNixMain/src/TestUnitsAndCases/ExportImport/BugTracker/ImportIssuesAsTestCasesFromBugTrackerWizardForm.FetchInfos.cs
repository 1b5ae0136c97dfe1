using BugTrackerApi.Common.Objects;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm
    {
        /// <summary>
        /// How the issues to import are picked: by a query of the user's, a stored query, their
        /// IDs or a text in their title.
        /// </summary>
        internal enum WorkItemFetchType
        {
            ManualQuery,
            StoredQuery,
            Identifiers,
            Title
        }

        /// <summary>
        /// What the issue list is fetched with: the tracker project, an issue type (null for all)
        /// and the value of the chosen fetch type.
        /// </summary>
        internal class WorkItemFetchInfos
        {
            public WorkItemFetchType FetchType { get; set; }

            public ZbtProject Project { get; set; }

            public string Type { get; set; }

            public string ManualQuery { get; set; }

            public string StoredQuery { get; set; }

            public string[] Identifiers { get; set; }

            public string Title { get; set; }
        }
    }
}
