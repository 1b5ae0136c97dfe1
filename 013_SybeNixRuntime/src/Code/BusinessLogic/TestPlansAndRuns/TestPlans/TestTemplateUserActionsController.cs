namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// What the user may do with a plan's template, its planned test units and cases.
    /// </summary>
    public class TestTemplateUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestTemplateUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanAddTestUnitsAndTestCasesToTestPlan(object plan) => CanWrite(plan);

        public bool CanStartNewTestRunOnTestPlan(object plan) => CanWrite(plan);
    }
}
