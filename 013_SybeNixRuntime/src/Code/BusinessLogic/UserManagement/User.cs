namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
    using SybeNix.Runtime.Code.Helper;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A user of the project, signed in by SAM name; the password is stored encrypted.
    /// </summary>
    public class User : UserManagementObjectBase, IDynamicSettingsProvider, IAttributeAware
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => Project;

        /// <summary>
        /// Stands for "no user" where a list or a lookup needs an element.
        /// </summary>
        public static readonly User NullElement = new User();

        public string SamName { get; set; }

        public string Password { get; set; }

        public string EMail { get; set; }

        public string Name { get; set; }

        public string UICategoryName { get; set; }

        public bool IsActive { get; set; } = true;

        public bool IsLdapUser { get; set; }

        public bool AllowImplicitWindowsUserLogin { get; set; }

        /// <summary>
        /// The LDAP import configuration the user came from, if any.
        /// </summary>
        public Guid ImportConfigurationID { get; set; }

        public string NameIntelli => string.IsNullOrWhiteSpace(Name) ? SamName : Name;

        public UserGroupCollection Groups => Project.UserManager.GetUserGroupsOfUser(this);

        public UserProjectSettings ProjectSettings => new UserProjectSettings(this);

        /// <summary>
        /// A user's attributes inherit from nothing; new ones are offered from the project's
        /// default style for users.
        /// </summary>
        public IAttributeAware AttributeParent => null;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor.User);

        public Attributes.Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attributes.Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);

        public bool HasRoleOrGreater(UserRole role)
        {
            return UserManager.UserHasRoleOrGreater(this, role);
        }

        /// <summary>
        /// Throws when the SAM name is no valid user name or another user has it already.
        /// </summary>
        public void Validate()
        {
            if (!UserController.IsValidUserName(SamName))
            {
                throw new ApplicationException(string.Format(Resources.User_Validate_InvalidSamName, SamName));
            }

            var other = Project.UserManager.GetUserBySamName(SamName);
            if (other != null && other.ID != ID)
            {
                throw new ApplicationException(string.Format(Resources.User_Validate_SamNameExists, SamName));
            }
        }

        public override string TableName => "Users";

        public override string UserReadableObjectType => Resources.User_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            SamName = DBHelper.ReadFieldString(row["SamName"]);
            Password = PasswordHelper.SafeDecryptPassword(DBHelper.ReadField<string>(row["Password"], null));
            EMail = DBHelper.ReadFieldString(row["EMail"]);
            Name = DBHelper.ReadFieldString(row["Name"]);
            UICategoryName = DBHelper.ReadFieldString(row["UICategoryName"]);
            IsActive = DBHelper.ReadField(row["IsActive"], true);
            IsLdapUser = DBHelper.ReadField(row["IsLdapUser"], false);
            AllowImplicitWindowsUserLogin = DBHelper.ReadField(row["AllowImplicitWindowsUserLogin"], false);
            ImportConfigurationID = DBHelper.ReadField(row["ImportConfigurationID"], Guid.Empty);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["SamName"] = DBHelper.WriteField(SamName);
            row["Password"] = DBHelper.WriteField(string.IsNullOrEmpty(Password) ? Password : CryptoHelper.Encrypt(Password));
            row["EMail"] = DBHelper.WriteField(EMail);
            row["Name"] = DBHelper.WriteField(Name);
            row["UICategoryName"] = DBHelper.WriteField(UICategoryName);
            row["IsActive"] = IsActive;
            row["IsLdapUser"] = IsLdapUser;
            row["AllowImplicitWindowsUserLogin"] = AllowImplicitWindowsUserLogin;
            row["ImportConfigurationID"] = ImportConfigurationID == Guid.Empty ? (object)DBNull.Value : ImportConfigurationID.ToString();
        }

        /// <summary>
        /// Deletes the user with its group memberships.
        /// </summary>
        public override void Delete()
        {
            foreach (var group in Groups.ToArray())
            {
                UserManager.RemoveUserFromGroup(this, group);
            }

            base.Delete();
        }

        public override string ToString()
        {
            return NameIntelli;
        }
    }
}
