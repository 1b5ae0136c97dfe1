namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What the user may do with one variant of a planned test case: what he may do with its case.
    /// </summary>
    public class PlannedTestCaseVariantUserActionsController
    {
        private readonly PlannedTestCaseUserActionsController _caseController;
        private readonly PlannedTestCase _plannedTestCase;

        public PlannedTestCaseVariantUserActionsController(Project project, User user, PlannedTestCaseVariant variant)
        {
            _caseController = new PlannedTestCaseUserActionsController(project, user);
            _plannedTestCase = variant.PlannedTestCase;
        }

        public bool CanContinueTestRun() => _caseController.CanContinueTestRun(_plannedTestCase);

        public bool CanEditPlannedTestCase() => _caseController.CanEditPlannedTestCase(_plannedTestCase);
    }
}
