/*
 * Answers, for one project and user, which actions on a planned test unit the user may take. Most
 * checks hand the unit to the base class's read, write and remove rules: editing and pasting need
 * write access, while cutting, dragging and deleting need remove access. Copying also needs the
 * manage right. Continuing a run is passed on to the test run controller for the unit's run.
 * Deleting a template unit has a further database check that is separate from the permission
 * check, so a caller needs both.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class PlannedTestUnitUserActionsController : BusinessLogicUserActionControllerBase
    {
        public PlannedTestUnitUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditPlannedTestUnit(object plannedTestUnit) => CanWrite(plannedTestUnit);

        /// <summary>
        /// Unlike the other checks, copying asks only for read access on the unit, with the manage
        /// right on top of it.
        /// </summary>
        public bool CanCopyPlannedTestUnit(object plannedTestUnit) => MayManage && CanRead(plannedTestUnit);

        /// <summary>
        /// Cutting and dragging take the unit away from its place, so they ask for the same remove
        /// right as deleting.
        /// </summary>
        public bool CanCutPlannedTestUnit(object plannedTestUnit) => CanRemove(plannedTestUnit);

        public bool CanPasteToPlannedTestUnit(object plannedTestUnit) => CanWrite(plannedTestUnit);

        public bool CanDragPlannedTestUnit(object plannedTestUnit) => CanRemove(plannedTestUnit);

        public bool CanDeletePlannedTestUnit(object plannedTestUnit) => CanRemove(plannedTestUnit);

        /// <summary>
        /// Only a unit of a run is tested, and only while its run is not finished.
        /// </summary>
        public bool CanContinueTestRun(PlannedTestUnit plannedTestUnit)
        {
            // A template unit belongs to no run, so it yields null here and the method returns
            // false without asking the run controller. A run unit whose TestRun is null gives
            // false too.
            var testRun = plannedTestUnit.IsTemplateContext ? null : plannedTestUnit.TestRun;
            // A run controller for the same project and user decides, so the run's own rules
            // apply.
            return testRun != null && new TestRunUserActionsController(Project, User).CanContinueTestRun(testRun);
        }

        /// <summary>
        /// A unit of a plan's template may not be deleted while runs of the plan hold a copy of it.
        /// </summary>
        public bool DeepCheckCanDeletePlannedTestUnit(PlannedTestUnit plannedTestUnit)
        {
            // Units of a run pass this check; only template units are counted against runs below.
            if (!plannedTestUnit.IsTemplateContext)
            {
                return true;
            }

            var querier = Project.DataQuerier;
            // Counts the RunnableTestSuits rows for this plan and unit whose TestRunID is above 0,
            // that is, rows bound to a run, with both IDs passed as parameters. For example, two
            // runs of the plan that hold the unit give a count of 2, and the delete is refused.
            var count = querier.ExecuteValue(
                "SELECT COUNT(*) FROM [RunnableTestSuits] WHERE [TestPlanID]=@PlanID AND [TestSuitID]=@UnitID AND [TestRunID]>0",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@PlanID", plannedTestUnit.TestPlanID),
                    querier.CreateParameter("@UnitID", plannedTestUnit.TestUnitID)));
            // The count comes back as an object of whatever numeric type the database yields, so
            // it is converted before it is compared with 0.
            return Convert.ToInt32(count) == 0;
        }
    }
}
