namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// Test managers make, change and remove runs; testers carry an unfinished run on and finish a
    /// started one.
    /// </summary>
    public class TestRunUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestRunUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestRun() => MayManage;

        public bool CanDeleteTestRun() => MayManage;

        public bool CanCloneTestRun(object run) => MayManage && CanRead(run);

        public bool CanContinueTestRun(object run) => CanTest(run) && (run as TestRun)?.State != TestRunState.Finished;

        public bool CanFinishTestRun(object run) => CanTest(run) && (run as TestRun)?.State == TestRunState.Running;
    }
}
