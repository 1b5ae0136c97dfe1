/*
 * A note to add to an issue, with attachments and the tracker's advanced settings; it declares its
 * own settings rather than deriving from ParamsBase.
 */
using System.Collections.Generic;

namespace BugTrackerApi.Common
{
    public class NoteInformation
    {
        public int BugID { get; set; }
        public string Note { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
        public Attachment[] Attachments { get; set; }
    }
}
