/*
 * Decides whether a user may edit a test case variant. Editing rests only on the base class's
 * write check for the object given, with the project and user fixed at construction.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestCaseVariantUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestCaseVariantUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestCaseVariant(object variant) => CanWrite(variant);
    }
}
