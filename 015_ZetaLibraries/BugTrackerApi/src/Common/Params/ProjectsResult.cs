/*
 * Holds the projects returned, in Infos.
 */
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params
{
    public class ProjectsResult
    {
        public ZbtProject[] Infos { get; set; }
    }
}
