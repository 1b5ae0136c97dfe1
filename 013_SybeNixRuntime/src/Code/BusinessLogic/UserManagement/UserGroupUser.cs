namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;

    /// <summary>
    /// The membership of one user in one user group.
    /// </summary>
    public class UserGroupUser : UserManagementObjectBase
    {
        public int UserGroupID { get; set; }

        public int UserID { get; set; }

        public override string TableName => "UserGroupUsers";

        public override string UserReadableObjectType => TableName;

        public override void Load(DataRow row)
        {
            base.Load(row);
            UserGroupID = DBHelper.ReadField(row["UserGroupID"], 0);
            UserID = DBHelper.ReadField(row["UserID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["UserGroupID"] = UserGroupID;
            row["UserID"] = UserID;
        }
    }
}
