namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// Root test units and the user who makes them.
    /// </summary>
    public class RootTestUnitTreeItemController
    {
        private readonly User _user;

        public RootTestUnitTreeItemController(Project project, User user)
        {
            _user = user;
        }

        /// <summary>
        /// A project manager who is no administrator sees only what permissions let him see, so
        /// the root test units he makes need a permission for him.
        /// </summary>
        public bool IsOnlyProjectManager()
        {
            return UserManager.UserHasRole(_user, UserRole.ProjectManager) && !UserManager.UserHasRole(_user, UserRole.Administrator);
        }
    }
}
