namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// Which root nodes the main tree shows to a user: each to every user with a role.
    /// </summary>
    public class RootNodeTreeController : BusinessLogicUserActionControllerBase
    {
        public RootNodeTreeController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewWorkbook() => MayTest;

        public bool CanViewTestPlanRoot() => MayTest;

        public bool CanViewTestUnitRoot() => MayTest;

        public bool CanViewReqRoot() => MayTest;
    }
}
