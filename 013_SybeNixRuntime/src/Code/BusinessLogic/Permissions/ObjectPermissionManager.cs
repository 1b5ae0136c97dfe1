/*
 * GetDirectPermissions queries one object's rows by its type name and ID.
 * GetCumulatedEffectivePermissions appends the entailed rows of each ancestor.
 * HasUserPermissionOnObject matches that list against the user's group IDs. All queries run on the
 * project's DataQuerier. Bulk deletion by group bypasses the objects and then invalidates the
 * permissions table in the application cache.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.Locking;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Loads and creates the permissions of a project and decides whether a user may do
    /// something with an object: an object's permissions are its own and the entailed ones of
    /// the objects above it; an object without any is open to all; administrators may do all.
    /// </summary>
    public class ObjectPermissionManager : DBObjectsManagerBase
    {
        public ObjectPermissionManager(Project project)
            : base(project)
        {
        }

        public ObjectPermission CreateNewObjectPermission()
        {
            return new ObjectPermission { OwningManager = this };
        }

        public ObjectPermission GetObjectPermissionByID(int id)
        {
            return GetByID<ObjectPermission>(id);
        }

        public ObjectPermissionCollection GetObjectPermissionsByID(IEnumerable<int> ids)
        {
            // IDs without a row give null and are dropped. The remaining permissions keep the
            // order of the given IDs.
            return new ObjectPermissionCollection(ids.Select(GetObjectPermissionByID).Where(permission => permission != null));
        }

        /// <summary>
        /// The permissions granted on the object itself.
        /// </summary>
        public ObjectPermissionCollection GetDirectPermissions(object item)
        {
            // This uses the same ID rule as ObjectPermission.Object. An item that is neither kind,
            // or has ID 0, yields an empty collection without touching the database.
            var id = (item as DBObjectBase)?.ID ?? (item as IPermittableObject)?.ID ?? 0;
            var querier = Project.DataQuerier;
            return new ObjectPermissionCollection(id <= 0
                ? new ObjectPermission[0]
                : LoadArrayFromTable<ObjectPermission>(querier.ExecuteTable(
                    "SELECT * FROM [ObjectPermissions] WHERE [ObjectType]=@Type AND [ObjectID]=@ID ORDER BY [ID]",
                    querier.CreateParameterCollection(querier.CreateParameter("@Type", LockManager.GetTypeName(item)), querier.CreateParameter("@ID", id)))));
        }

        /// <summary>
        /// The object's own permissions, then the entailed ones of its parents, nearest first.
        /// </summary>
        public ObjectPermissionCollection GetCumulatedEffectivePermissions(object item)
        {
            var result = GetDirectPermissions(item);
            // The walk stops at the first null parent. An item that is not IHierarchy gets only
            // its own rows. For example, an item under a unit under a container gets its own rows,
            // then the unit's entailed rows, then the container's.
            for (var parent = (item as IHierarchy)?.ParentHierarchyItem; parent != null; parent = parent.ParentHierarchyItem)
            {
                result.AddRange(GetDirectPermissions(parent).Where(permission => permission.Entail));
            }

            return result;
        }

        public bool HasUserPermissionOnObject(User user, object item, AllowedObjectPermissions permissions)
        {
            // Administrators are answered before any permission is loaded, so they cost no query.
            if (UserManager.UserHasRole(user, UserRole.Administrator))
            {
                return true;
            }

            var effective = GetCumulatedEffectivePermissions(item);
            // Any single row on the object or an ancestor closes it, even a row for another group.
            // After that only matching groups get through.
            if (effective.Count == 0)
            {
                return true;
            }

            // A null or empty user gets no group IDs. Once any permission exists, such a user is
            // always refused.
            var groupIDs = DBObjectBase.IsNullOrEmpty(user) ? new HashSet<int>() : new HashSet<int>(user.Groups.Select(group => group.ID));
            // One row must hold every requested flag; rights from different rows are not combined.
            // For example, asking for Write plus EditPermissions against a row granting only Write
            // gives Write, which is not equal to what was asked, so the check fails.
            return effective.Any(permission => groupIDs.Contains(permission.UserGroupID) &&
                                               (permission.AllowedPermissions & permissions) == permissions);
        }

        public ObjectPermissionCollection GetPermissionsOfUserGroup(UserGroup group)
        {
            var querier = Project.DataQuerier;
            return new ObjectPermissionCollection(LoadArrayFromTable<ObjectPermission>(querier.ExecuteTable(
                "SELECT * FROM [ObjectPermissions] WHERE [UserGroupID]=@ID ORDER BY [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", group.ID)))));
        }

        public void DeletePermissionsOfUserGroup(UserGroup group)
        {
            var querier = Project.DataQuerier;
            querier.ExecuteNonQuery("DELETE FROM [ObjectPermissions] WHERE [UserGroupID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", group.ID)));
            // The direct delete does not pass through the ObjectPermission objects, so cached
            // copies of the table are dropped here.
            Project.ApplicationCacheManager.Invalidate(new ObjectPermission().TableName);
        }
    }
}
