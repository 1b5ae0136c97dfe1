/*
 * Declares the operations a bug tracker adapter offers: its advanced setting names and their
 * description, turning a project and issue number into the tracker's issue ID, adding issues and
 * notes, and reading notes, projects, capabilities, issues and list values.
 */
using System.Collections.Generic;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;

namespace BugTrackerApi.Common
{
    public interface IBugTrackerApi
    {
        string[] GetSupportedAdvancedSettingsNames();
        string GetAdvancedSettingValuesDescription();
        string TranslateIssueID(int projectID, int issueID, Dictionary<string, string> advancedSettings);
        IssueResult AddIssue(IssueInformation information);
        void AddNote(NoteInformation information);
        /// <summary>
        /// Unlike the overload above, this note names its project and carries no attachments.
        /// </summary>
        void AddNote(NoteAddInformation information);
        NoteQueryResult[] GetNotesForIssue(NoteQueryInformation information);
        ProjectsResult GetProjects(ProjectsInformation information);
        CapabilitiesResult GetCapabilities(CapabilitiesInformation information);
        IssuesForProjectResult GetIssuesForProject(IssuesForProjectInformation information);
        SingleIssueResult GetIssue(Params.IssueInformation information);
        FieldListValuesResult GetListValues(FieldListValuesInformation information);
    }
}
