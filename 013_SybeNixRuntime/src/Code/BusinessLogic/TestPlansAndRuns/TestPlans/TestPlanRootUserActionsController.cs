namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// What the user may do at the root of the test plans, which carries no permissions of its own.
    /// </summary>
    public class TestPlanRootUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestPlanRootUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool IsVisibleAddTestContainerToTestPlanRoot() => MayManage;

        public bool CanAddTestContainerToTestPlanRoot() => MayManage;

        public bool CanAddTestPlanToTestPlanRoot() => MayManage;

        public bool CanPasteToTestPlanRoot() => MayManage;

        public bool CanImportCommentsFromBugTracker() => MayTest;

        public bool CanShowLastCommentImportResultsFromBugTracker() => MayTest;
    }
}
