namespace SybeNix.Runtime.Code.BusinessLogic.UserOperation
{
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What a user may do with the tests, their plans and runs: test managers (and the roles above)
    /// change them, testers run tests, everyone may read them; the permissions on an item and those
    /// passed down from above narrow this further. Without user management everything is allowed.
    /// </summary>
    public class BusinessLogicUserActionControllerBase
    {
        public BusinessLogicUserActionControllerBase(Project project, User user)
        {
            Project = project;
            User = user;
        }

        protected Project Project { get; }

        protected User User { get; }

        protected bool HasRole(UserRole role)
        {
            return Project.Settings.IsUserManagementDisabled || UserManager.UserHasRoleOrGreater(User, role);
        }

        protected bool HasPermission(object item, AllowedObjectPermissions permissions)
        {
            return Project.Settings.IsUserManagementDisabled ||
                   Project.ObjectPermissionManager.HasUserPermissionOnObject(User, item, permissions);
        }

        protected bool MayManage => HasRole(UserRole.TestManager);

        protected bool MayTest => HasRole(UserRole.Tester);

        protected bool CanRead(object item)
        {
            return HasPermission(item, AllowedObjectPermissions.Read);
        }

        protected bool CanWrite(object item)
        {
            return MayManage && HasPermission(item, AllowedObjectPermissions.Write);
        }

        protected bool CanRemove(object item)
        {
            return MayManage && HasPermission(item, AllowedObjectPermissions.Delete);
        }

        /// <summary>
        /// Results are entered into what the tester may read and write.
        /// </summary>
        protected bool CanTest(object item)
        {
            return MayTest && HasPermission(item, AllowedObjectPermissions.Read | AllowedObjectPermissions.Write);
        }

        public bool CanMoveItemUp(object item) => CanWrite(item);

        public bool CanMoveItemDown(object item) => CanWrite(item);

        public bool CanImportCommentsFromBugTracker(object item) => CanTest(item);

        public bool CanShowLastCommentImportResultsFromBugTracker(object item) => CanRead(item);
    }
}
