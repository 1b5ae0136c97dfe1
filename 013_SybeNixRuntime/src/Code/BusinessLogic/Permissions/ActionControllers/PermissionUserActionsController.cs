/*
 * Answers, for one user in one project, whether an object may be written or have its permissions
 * edited. Both checks pass at once when the project's settings switch user management off.
 * Otherwise they go to the project's ObjectPermissionManager, which also lets administrators and
 * objects without any permission through.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What the user may do with an object in the project's screens.
    /// </summary>
    public class PermissionUserActionsController
    {
        /// <summary>
        /// Both are fixed at construction, so a controller only ever answers for this project and
        /// user pair.
        /// </summary>
        private readonly Project _project;
        private readonly User _user;

        public PermissionUserActionsController(Project project, User user)
        {
            _project = project;
            _user = user;
        }

        public bool CanWrite(object item)
        {
            return _project.Settings.IsUserManagementDisabled ||
                   _project.ObjectPermissionManager.HasUserPermissionOnObject(_user, item, AllowedObjectPermissions.Write);
        }

        public bool CanEditPermissions(object item)
        {
            return _project.Settings.IsUserManagementDisabled ||
                   _project.ObjectPermissionManager.HasUserPermissionOnObject(_user, item, AllowedObjectPermissions.EditPermissions);
        }
    }
}
