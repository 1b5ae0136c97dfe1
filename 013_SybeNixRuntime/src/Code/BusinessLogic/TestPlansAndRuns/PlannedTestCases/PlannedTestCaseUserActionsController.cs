namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class PlannedTestCaseUserActionsController : BusinessLogicUserActionControllerBase
    {
        public PlannedTestCaseUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanDragPlannedTestCase(object plannedTestCase) => CanRemove(plannedTestCase);

        public bool CanDeletePlannedTestCase(object plannedTestCase) => CanRemove(plannedTestCase);
    }
}
