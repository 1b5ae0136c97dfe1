/*
 * Tree controller for test runs, created for a project and a user; its only addition says whether
 * the user may view a run, using the base CanView check.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class TestRunTreeController : TreeControllerBase
    {
        public TestRunTreeController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewTestRun(object run) => CanView(run);
    }
}
