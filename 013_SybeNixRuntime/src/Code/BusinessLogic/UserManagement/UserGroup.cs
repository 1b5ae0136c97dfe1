/*
 * A user group stored as one row of the UserGroups table. Load reads the fields from a DataRow,
 * and Store(DataRow) writes them back when the base class stores the row. The group's members are
 * not kept in the object: each read of Users asks the project's user manager again. Validate
 * rejects an empty name or a name another group already uses. Delete removes the group's
 * memberships and its permissions before it removes the group's own row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
    using SybeNix.Runtime.Code.Sys;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A group of users with one role; permissions on objects are granted to groups.
    /// </summary>
    public class UserGroup : UserManagementObjectBase
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A new group starts as Tester, the lowest role.
        /// </summary>
        public UserRole Role { get; set; } = UserRole.Tester;

        public string RoleName => Role.GetEnumDescription();

        public string UICategoryName { get; set; }

        /// <summary>
        /// The directory import the group came from; Guid.Empty for a group made by hand.
        /// </summary>
        public Guid ImportConfigurationID { get; set; }

        /// <summary>
        /// An inactive group's members get no rights through it.
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Every read runs a new query, so HasUsers and Delete each get current members.
        /// </summary>
        public UserCollection Users => Project.UserManager.GetUsersOfUserGroup(this);

        public bool HasUsers => Users.Count > 0;

        public override string TableName => "UserGroups";

        public override string UserReadableObjectType => Resources.UserGroup_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
            // A NULL Role reads as Tester (10); any other stored integer is cast to UserRole as it
            // stands.
            Role = (UserRole)DBHelper.ReadField(row["Role"], (int)UserRole.Tester);
            UICategoryName = DBHelper.ReadFieldString(row["UICategoryName"]);
            ImportConfigurationID = DBHelper.ReadField(row["ImportConfigurationID"], Guid.Empty);
            IsActive = DBHelper.ReadField(row["IsActive"], true);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(Description);
            row["Role"] = (int)Role;
            row["UICategoryName"] = DBHelper.WriteField(UICategoryName);
            // Guid.Empty is stored as NULL, and Load reads NULL back as Guid.Empty. A hand-made
            // group therefore keeps Guid.Empty after it is stored and read again.
            row["ImportConfigurationID"] = ImportConfigurationID == Guid.Empty ? (object)DBNull.Value : ImportConfigurationID.ToString();
            row["IsActive"] = DBHelper.WriteField(IsActive);
        }

        public void RemoveUser(User user)
        {
            UserManager.RemoveUserFromGroup(user, this);
        }

        /// <summary>
        /// Throws when the name is empty or another group has it already.
        /// </summary>
        public void Validate()
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                throw new ValidationException(Resources.UserGroup_Validate_NameEmpty);
            }

            // Case is ignored, so "QA" and "qa" clash. The group's own ID is skipped, so a stored
            // group passes when it is checked under its own name again.
            if (Project.UserManager.GetAllUserGroups().Any(other => other.ID != ID && string.Equals(other.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ValidationException(string.Format(Resources.UserGroup_Validate_NameExists, Name));
            }
        }

        /// <summary>
        /// Deletes the group with its memberships and the permissions granted to it.
        /// </summary>
        public override void Delete()
        {
            // A group that is not stored yet has no row to delete.
            if (IsEmpty)
            {
                return;
            }

            // ToArray takes a fixed copy of the members before any membership is removed.
            foreach (var user in Users.ToArray())
            {
                UserManager.RemoveUserFromGroup(user, this);
            }

            Project.ObjectPermissionManager.DeletePermissionsOfUserGroup(this);
            // Runs last because it resets ID to 0, after which the group counts as empty.
            base.Delete();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
