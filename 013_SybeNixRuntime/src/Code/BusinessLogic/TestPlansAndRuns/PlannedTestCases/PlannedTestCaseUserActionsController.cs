/*
 * Answers whether the current user may act on a planned test case, using the base controller's
 * read, write and remove checks on the object passed in. Continuing a test run is passed on to the
 * test run controller. A deep delete check for template cases counts the copies held by runs with
 * a direct database query.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class PlannedTestCaseUserActionsController : BusinessLogicUserActionControllerBase
    {
        public PlannedTestCaseUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditPlannedTestCase(object plannedTestCase) => CanWrite(plannedTestCase);

        /// <summary>
        /// Copying needs read access plus MayManage, while cutting, dragging and deleting each need
        /// only CanRemove.
        /// </summary>
        public bool CanCopyPlannedTestCase(object plannedTestCase) => MayManage && CanRead(plannedTestCase);

        public bool CanCutPlannedTestCase(object plannedTestCase) => CanRemove(plannedTestCase);

        public bool CanDragPlannedTestCase(object plannedTestCase) => CanRemove(plannedTestCase);

        public bool CanDeletePlannedTestCase(object plannedTestCase) => CanRemove(plannedTestCase);

        public bool CanShowLinkedItems(object plannedTestCase) => CanRead(plannedTestCase);

        /// <summary>
        /// Only a case of a run is tested, and only while its run is not finished.
        /// </summary>
        public bool CanContinueTestRun(object plannedTestCase)
        {
            // Anything other than a PlannedTestCase, or a case with no TestRun, gives false.
            var testRun = (plannedTestCase as PlannedTestCase)?.TestRun;
            return testRun != null && new TestRunUserActionsController(Project, User).CanContinueTestRun(testRun);
        }

        /// <summary>
        /// A case of a plan's template may not be deleted while runs of the plan hold a copy of it.
        /// </summary>
        public bool DeepCheckCanDeletePlannedTestUnit(PlannedTestCase plannedTestCase)
        {
            // Only template cases are checked; for a case in a run this method always allows
            // deleting.
            if (!plannedTestCase.IsTemplateContext)
            {
                return true;
            }

            var querier = Project.DataQuerier;
            // Counts planned cases of the same plan and library test case that belong to a run
            // (TestRunID above 0). For example, two runs that each hold a copy give 2, so deleting
            // is refused.
            var count = querier.ExecuteValue(
                "SELECT COUNT(*) FROM [RunnableTestCases] WHERE [TestPlanID]=@PlanID AND [TestCaseID]=@CaseID AND [TestRunID]>0",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@PlanID", plannedTestCase.TestPlanID),
                    querier.CreateParameter("@CaseID", plannedTestCase.TestCaseID)));
            return Convert.ToInt32(count) == 0;
        }
    }
}
