/*
 * Removes permissions down a hierarchy. Each item's direct permissions are loaded and deleted one
 * by one through Delete, then every child is handled with includeSelf set. This way all
 * descendants lose their own permissions, whatever the flag says for the starting item.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    public class PermittableObjectController
    {
        private readonly Project _project;

        public PermittableObjectController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Deletes the permissions of all objects below the item, and its own when includeSelf.
        /// </summary>
        public void DeleteAllPermissionsRecursive(object item, bool includeSelf)
        {
            if (includeSelf)
            {
                foreach (var permission in _project.ObjectPermissionManager.GetDirectPermissions(item))
                {
                    permission.Delete();
                }
            }

            // Items that are not IHierarchy, or have no children, end the recursion here.
            foreach (var child in (item as IHierarchy)?.ChildHierarchyItems ?? new IHierarchy[0])
            {
                DeleteAllPermissionsRecursive(child, true);
            }
        }
    }
}
