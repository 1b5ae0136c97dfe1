/*
 * Decides which actions a user may take on a test container in a project, all through the base
 * class's read, write and remove checks. Adding, pasting and editing need write access, and
 * archiving, cutting and deleting need remove access. The three copy actions need read access and
 * the manage right.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestContainerUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestContainerUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestContainer(object container) => CanWrite(container);

        public bool CanAddNewTestContainerToTestContainer(object container) => CanWrite(container);

        public bool CanAddNewTestPlanToTestContainer(object container) => CanWrite(container);

        public bool CanPasteToTestContainer(object container) => CanWrite(container);

        public bool CanArchiveTestContainer(object container) => CanRemove(container);

        public bool CanCopyTestContainer(object container) => MayManage && CanRead(container);

        public bool CanCopyAsNewTestContainer(object container) => MayManage && CanRead(container);

        public bool CanCopyPackage(object container) => MayManage && CanRead(container);

        public bool CanCutTestContainer(object container) => CanRemove(container);

        public bool CanDeleteTestContainer(object container) => CanRemove(container);
    }
}
