namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// Which test units the main tree shows to a user.
    /// </summary>
    public class TestUnitTreeController
    {
        private readonly Project _project;
        private readonly User _user;

        public TestUnitTreeController(Project project, User user)
        {
            _project = project;
            _user = user;
        }

        /// <summary>
        /// Whether the user may see it in the tree, by the permissions on it and those passed
        /// down from above.
        /// </summary>
        public bool CanViewTestUnit(TestUnit item)
        {
            return _project.ObjectPermissionManager.HasUserPermissionOnObject(_user, item, AllowedObjectPermissions.DisplayInTree);
        }
    }
}
