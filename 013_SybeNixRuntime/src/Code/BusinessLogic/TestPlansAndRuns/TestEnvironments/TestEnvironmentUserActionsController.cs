/*
 * Lets a user edit a test environment only where the base class grants write access to it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestEnvironmentUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestEnvironmentUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestEnvironment(object environment) => CanWrite(environment);
    }
}
