/*
 * Maps each test plan action for a user to the base controller's permission checks. Editing,
 * adding units and cases, and starting a run require write access. Archiving, cutting and deleting
 * require remove access. Both copy actions need MayManage together with read access on the plan.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestPlanUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestPlanUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestPlan(object plan) => CanWrite(plan);

        public bool CanAddTestUnitsAndTestCasesToTestPlan(object plan) => CanWrite(plan);

        public bool CanStartNewTestRunOnTestPlan(object plan) => CanWrite(plan);

        public bool CanArchiveTestPlan(object plan) => CanRemove(plan);

        public bool CanCopyTestPlan(object plan) => MayManage && CanRead(plan);

        public bool CanCopyAsNewTestPlan(object plan) => MayManage && CanRead(plan);

        public bool CanCutTestPlan(object plan) => CanRemove(plan);

        public bool CanDeleteTestPlan(object plan) => CanRemove(plan);
    }
}
