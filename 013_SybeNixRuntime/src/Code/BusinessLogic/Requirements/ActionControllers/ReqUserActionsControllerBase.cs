namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What a user may do with the requirements: requirements managers (and the roles above)
    /// change them, test managers build and link test cases from them, everyone may read them;
    /// the permissions on an item and those passed down from above narrow this further. Without
    /// user management everything is allowed.
    /// </summary>
    public abstract class ReqUserActionsControllerBase
    {
        protected ReqUserActionsControllerBase(Project project, User user)
        {
            Project = project;
            User = user;
        }

        protected Project Project { get; }

        protected User User { get; }

        private bool hasRole(UserRole role)
        {
            return Project.Settings.IsUserManagementDisabled || UserManager.UserHasRoleOrGreater(User, role);
        }

        private bool hasPermission(object item, AllowedObjectPermissions permissions)
        {
            return Project.Settings.IsUserManagementDisabled ||
                   Project.ObjectPermissionManager.HasUserPermissionOnObject(User, item, permissions);
        }

        protected bool MayChange => hasRole(UserRole.ReqManager);

        protected bool CanRead(object item)
        {
            return hasPermission(item, AllowedObjectPermissions.Read);
        }

        protected bool CanWrite(object item)
        {
            return MayChange && hasPermission(item, AllowedObjectPermissions.Write);
        }

        protected bool CanRemove(object item)
        {
            return MayChange && hasPermission(item, AllowedObjectPermissions.Delete);
        }

        /// <summary>
        /// Test cases are made from and linked to what the user may read.
        /// </summary>
        protected bool CanWorkWithTestCases(object item)
        {
            return hasRole(UserRole.TestManager) && CanRead(item);
        }

        /// <summary>
        /// Whether the user may paste at all; where to is checked on the destination.
        /// </summary>
        public bool CanPaste()
        {
            return MayChange;
        }
    }
}
