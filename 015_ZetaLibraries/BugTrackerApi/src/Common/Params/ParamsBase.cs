/*
 * Gives each request type derived from it the tracker's advanced settings as name-value pairs.
 */
using System.Collections.Generic;

namespace BugTrackerApi.Common.Params
{
    public abstract class ParamsBase
    {
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
