/*
 * Tree controller for the root of the test plans, created for a project and a user; all its
 * behaviour comes from TreeControllerBase.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class TestPlanRootTreeController : TreeControllerBase
    {
        public TestPlanRootTreeController(Project project, User user)
            : base(project, user)
        {
        }
    }
}
