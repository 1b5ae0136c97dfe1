/*
 * Holds one permission row and maps it to and from the ObjectPermissions table through Load and
 * Store. The target object is kept only as an ID plus a type name, and the group only as an ID.
 * Both are resolved against the owning Project on every read of Object or UserGroup. Clone,
 * CopyFrom and ResetUniqueID let a caller duplicate a permission and then give the copy its own
 * identity.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Locking;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
    using SybeNix.Runtime.Code.Sys;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The rights of one user group on one object (by type and ID); with Entail they also hold
    /// for the objects below it.
    /// </summary>
    public class ObjectPermission : UserManagementObjectBase, ICloneable
    {
        /// <summary>
        /// This is separate from the database ID. A new instance starts with a fresh Guid, while
        /// Load overwrites it with the stored one.
        /// </summary>
        public Guid UniqueID { get; set; } = Guid.NewGuid();

        public int ObjectID { get; set; }

        public string ObjectType { get; set; }

        public int UserGroupID { get; set; }

        public AllowedObjectPermissions AllowedPermissions { get; set; }

        public bool Entail { get; set; }

        public UserGroup UserGroup
        {
            // This is looked up through the UserManager on every get, not cached. An ID of 0 or
            // less stands for no group, and assigning null stores 0.
            get { return UserGroupID > 0 ? Project.UserManager.GetUserGroupByID(UserGroupID) : null; }
            set { UserGroupID = value?.ID ?? 0; }
        }

        public string UserGroupName => UserGroup?.Name;

        public string UserGroupUICategoryName => UserGroup?.UICategoryName;

        /// <summary>
        /// The object the rights are on.
        /// </summary>
        public object Object
        {
            // Each get loads the object anew by ID and type name, so it reflects the current
            // database row. An ID of 0 or less gives null without a query.
            get { return ObjectID > 0 ? Project.LoadDynamicDBObject(ObjectID, ObjectType) : null; }
            set
            {
                // The ID comes from a DBObjectBase first, then from an IPermittableObject. Any
                // other value gives 0, so the getter afterwards returns null.
                ObjectID = (value as DBObjectBase)?.ID ?? (value as IPermittableObject)?.ID ?? 0;
                ObjectType = value == null ? null : LockManager.GetTypeName(value);
            }
        }

        /// <summary>
        /// Throws when the permission names no user group.
        /// </summary>
        public void Validate()
        {
            if (UserGroup == null)
            {
                throw new ValidationException(Resources.ObjectPermission_Validate_NoUserGroup);
            }
        }

        public void ResetUniqueID()
        {
            UniqueID = Guid.NewGuid();
        }

        public object Clone()
        {
            // This is a shallow copy, so the clone shares the same UniqueID and ID. Call
            // ResetUniqueID on the clone when it must count as a different permission.
            return MemberwiseClone();
        }

        /// <summary>
        /// Takes the group, the rights and the entailment of the other permission.
        /// </summary>
        public void CopyFrom(ObjectPermission other)
        {
            // The ID, UniqueID and target object are left untouched, so this only changes what is
            // granted, not where.
            UserGroupID = other.UserGroupID;
            AllowedPermissions = other.AllowedPermissions;
            Entail = other.Entail;
        }

        public override string TableName => "ObjectPermissions";

        public override string UserReadableObjectType => Resources.ObjectPermission_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            // A missing or null UniqueID is read as Guid.Empty rather than failing.
            UniqueID = DBHelper.ReadField(row["UniqueID"], Guid.Empty);
            ObjectID = DBHelper.ReadField(row["ObjectID"], 0);
            ObjectType = DBHelper.ReadFieldString(row["ObjectType"]);
            UserGroupID = DBHelper.ReadField(row["UserGroupID"], 0);
            // The rights are stored as an int of flags, so combined flags survive the round trip.
            // A missing value reads as no rights.
            AllowedPermissions = (AllowedObjectPermissions)DBHelper.ReadField(row["AllowedPermissions"], 0);
            Entail = DBHelper.ReadField(row["Entail"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // The UniqueID is written as its string form, while Load reads it back through
            // DBHelper.ReadField.
            row["UniqueID"] = UniqueID.ToString();
            row["ObjectID"] = ObjectID;
            row["ObjectType"] = DBHelper.WriteField(ObjectType);
            row["UserGroupID"] = UserGroupID;
            row["AllowedPermissions"] = (int)AllowedPermissions;
            row["Entail"] = Entail;
        }
    }
}
