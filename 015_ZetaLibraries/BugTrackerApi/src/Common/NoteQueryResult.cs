/*
 * One note read from an issue: its issue, date, reporter's real name and text.
 */
using System;

namespace BugTrackerApi.Common
{
    public class NoteQueryResult
    {
        public int BugID { get; set; }
        public DateTime Date { get; set; }
        public string ReporterRealName { get; set; }
        public string NoteText { get; set; }
    }
}
