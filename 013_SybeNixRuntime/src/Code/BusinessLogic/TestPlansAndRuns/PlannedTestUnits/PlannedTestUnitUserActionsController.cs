namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class PlannedTestUnitUserActionsController : BusinessLogicUserActionControllerBase
    {
        public PlannedTestUnitUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanDragPlannedTestUnit(object plannedTestUnit) => CanRemove(plannedTestUnit);

        public bool CanDeletePlannedTestUnit(object plannedTestUnit) => CanRemove(plannedTestUnit);
    }
}
