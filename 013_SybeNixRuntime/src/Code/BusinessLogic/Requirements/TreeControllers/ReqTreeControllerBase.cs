namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// Which items of the requirements tree the main tree shows to a user.
    /// </summary>
    public abstract class ReqTreeControllerBase
    {
        protected ReqTreeControllerBase(Project project, User user)
        {
            Project = project;
            User = user;
        }

        protected Project Project { get; }

        protected User User { get; }

        /// <summary>
        /// Whether the user may see the item in the tree, by the permissions on it and those
        /// passed down from above.
        /// </summary>
        protected bool CanView(object item)
        {
            return Project.ObjectPermissionManager.HasUserPermissionOnObject(User, item, AllowedObjectPermissions.DisplayInTree);
        }
    }
}
