/*
 * A note for one issue of one project, without attachments.
 */
namespace BugTrackerApi.Common.Params
{
    public class NoteAddInformation : ParamsBase
    {
        public int ProjectID { get; set; }
        public int BugID { get; set; }
        public string Note { get; set; }
    }
}
