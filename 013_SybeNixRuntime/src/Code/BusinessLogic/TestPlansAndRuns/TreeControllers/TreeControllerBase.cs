namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// Which items the main tree shows to a user, and whether it shows their dashboards.
    /// </summary>
    public abstract class TreeControllerBase : BusinessLogicUserActionControllerBase
    {
        protected TreeControllerBase(Project project, User user)
            : base(project, user)
        {
        }

        /// <summary>
        /// Whether the user may see it in the tree, by the permissions on it and those passed
        /// down from above.
        /// </summary>
        protected bool CanView(object item)
        {
            return HasPermission(item, AllowedObjectPermissions.DisplayInTree);
        }

        public bool CanViewDashboard(object item) => Project.Settings.ShowDashboard && CanRead(item);

        public bool CanViewTestContainer(object container) => CanView(container);

        public bool CanViewTestPlan(object plan) => CanView(plan);
    }
}
