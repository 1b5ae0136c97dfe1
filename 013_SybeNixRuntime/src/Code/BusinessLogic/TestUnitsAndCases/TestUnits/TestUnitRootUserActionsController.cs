namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// What the user may do at the root of the test units, which carries no permissions of its own.
    /// </summary>
    public class TestUnitRootUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestUnitRootUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanAddNewTestUnit() => MayManage;

        public bool CanPaste() => MayManage;

        public bool CanImportExport() => MayManage;

        public bool CanExportTestCasesToExcel() => MayTest;

        public bool CanImportTestCasesFromTfs() => MayManage;

        public bool CanImportTestCasesFromBugTracker() => MayManage;

        public bool CanUpdateTestCasesFromTfs() => MayManage;

        public bool CanUpdateTestCasesFromBugTracker() => MayManage;
    }
}
