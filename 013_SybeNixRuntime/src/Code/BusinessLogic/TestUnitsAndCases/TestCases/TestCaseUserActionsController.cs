/*
 * Maps each action a user may take on a test case to one of the base class's read, write or remove
 * checks, for the project and user given at construction. Only copying also needs MayManage
 * besides read access, so a user with read access alone cannot copy. Cut, drag and delete share
 * the remove check, so one rule covers every way of moving a case out of its place.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestCaseUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestCaseUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewTestCase(object testCase) => CanRead(testCase);

        public bool CanEditTestCase(object testCase) => CanWrite(testCase);

        public bool CanCopyTestCase(object testCase) => MayManage && CanRead(testCase);

        public bool CanCutTestCase(object testCase) => CanRemove(testCase);

        public bool CanDragTestCase(object testCase) => CanRemove(testCase);

        public bool CanDeleteTestCase(object testCase) => CanRemove(testCase);

        public bool CanShowLinkedItems(object testCase) => CanRead(testCase);

        public bool CanExportTestCasesToExcel(object testCase) => CanRead(testCase);

        public bool CanImportExport(object testCase) => CanWrite(testCase);

        public bool CanUpdateTestCasesFromTfs(object testCase) => CanWrite(testCase);

        public bool CanUpdateTestCasesFromBugTracker(object testCase) => CanWrite(testCase);
    }
}
