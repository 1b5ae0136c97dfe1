/*
 * Holds the values offered for a list field, as ZbtListItem entries.
 */
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params
{
    public class FieldListValuesResult
    {
        public ZbtListItem[] Values { get; set; }
    }
}
