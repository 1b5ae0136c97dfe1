namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    public static class PermissionCloneController
    {
        /// <summary>
        /// Gives the target, in the project, the permissions the source has on itself.
        /// </summary>
        public static void CopyPermissionsFrom(object source, Project project, object target)
        {
            foreach (var permission in project.ObjectPermissionManager.GetDirectPermissions(source))
            {
                var copy = (ObjectPermission)permission.Clone();
                copy.ResetID();
                copy.ResetUniqueID();
                copy.OwningManager = project.ObjectPermissionManager;
                copy.Object = target;
                copy.Store();
            }
        }
    }
}
