/*
 * Asks for a project's capabilities, saying whether issue types and stored queries are wanted.
 */
namespace BugTrackerApi.Common.Params
{
    public class CapabilitiesInformation : ParamsBase
    {
        public string ProjectID { get; set; }
        public bool WantIssueTypes { get; set; }
        public bool WantStoredQueries { get; set; }
    }
}
