namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Project-wide user management jobs.
    /// </summary>
    public class UserManagementController
    {
        private readonly Project _project;

        public UserManagementController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// One row for each user, group of the user and permission of that group; a user without
        /// groups and a group without permissions still get a row, with the rest left empty.
        /// </summary>
        public DataView GenerateDataForUserPermissionsReport()
        {
            var table = new DataTable("UserPermissions");
            foreach (var column in new[] { "User", "SamName", "EMail", "IsActive", "UserGroup", "ObjectType", "Object", "Permissions", "Entail" })
            {
                table.Columns.Add(column, column == "IsActive" || column == "Entail" ? typeof(bool) : typeof(string));
            }

            foreach (var user in _project.UserManager.GetAllUsers())
            {
                var groups = user.Groups;
                if (groups.Count == 0)
                {
                    table.Rows.Add(user.Name, user.SamName, user.EMail, user.IsActive);
                }

                foreach (var group in groups)
                {
                    var permissions = _project.ObjectPermissionManager.GetPermissionsOfUserGroup(group);
                    if (permissions.Count == 0)
                    {
                        table.Rows.Add(user.Name, user.SamName, user.EMail, user.IsActive, group.Name);
                    }

                    foreach (var permission in permissions)
                    {
                        table.Rows.Add(user.Name, user.SamName, user.EMail, user.IsActive, group.Name, permission.ObjectType,
                            permission.Object?.ToString(), permission.AllowedPermissions.ToString(), permission.Entail);
                    }
                }
            }

            return table.DefaultView;
        }
    }
}
