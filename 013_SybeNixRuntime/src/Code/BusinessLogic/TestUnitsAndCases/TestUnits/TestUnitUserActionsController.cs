/*
 * Maps each action on a test unit to the base class's read, write or remove check for the object
 * given. Adding units, test cases or quick cases, pasting, import, export and every import or
 * update of test cases need write access. Cut, drag and delete need the remove check, and copying
 * needs read access plus MayManage. For adding a unit, the object checked is the target parent,
 * not the new unit.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    public class TestUnitUserActionsController : BusinessLogicUserActionControllerBase
    {
        public TestUnitUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditTestUnit(object testUnit) => CanWrite(testUnit);

        public bool CanAddTestUnit(object parent) => CanWrite(parent);

        public bool CanAddTestCase(object testUnit) => CanWrite(testUnit);

        public bool CanAddQuickTestCase(object testUnit) => CanWrite(testUnit);

        public bool CanCopyTestUnit(object testUnit) => MayManage && CanRead(testUnit);

        public bool CanCutTestUnit(object testUnit) => CanRemove(testUnit);

        public bool CanDragTestUnit(object testUnit) => CanRemove(testUnit);

        public bool CanDeleteTestUnit(object testUnit) => CanRemove(testUnit);

        public bool CanPasteToTestUnit(object testUnit) => CanWrite(testUnit);

        public bool CanImportExport(object testUnit) => CanWrite(testUnit);

        public bool CanImportTestCasesFromTfs(object testUnit) => CanWrite(testUnit);

        public bool CanImportTestCasesFromBugTracker(object testUnit) => CanWrite(testUnit);

        public bool CanUpdateTestCasesFromTfs(object testUnit) => CanWrite(testUnit);

        public bool CanUpdateTestCasesFromBugTracker(object testUnit) => CanWrite(testUnit);
    }
}
