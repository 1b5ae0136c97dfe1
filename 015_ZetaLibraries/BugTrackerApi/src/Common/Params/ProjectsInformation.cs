/*
 * Asks for the projects, carrying only the advanced settings of its base.
 */
namespace BugTrackerApi.Common.Params
{
    public class ProjectsInformation : ParamsBase
    {
    }
}
