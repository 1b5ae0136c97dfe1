/*
 * Names the issue whose notes are read, plus the advanced settings.
 */
using System.Collections.Generic;

namespace BugTrackerApi.Common
{
    public class NoteQueryInformation
    {
        public int BugID { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
