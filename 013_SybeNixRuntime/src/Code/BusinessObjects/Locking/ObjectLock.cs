/*
 * Maps one row of the Locks table to a lock record and back. Load lets the base class read its own
 * columns first and then fills each property from the column of the same name. Store writes the
 * properties back the same way after the base class has written its columns. SessionID is held as
 * a Guid in memory but written as its string form.
 */
namespace SybeNix.Runtime.Code.BusinessObjects.Locking
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.UserManagement;

    /// <summary>
    /// One held lock: the object (type name and ID), who holds it from which program session,
    /// and, as DateModified, when that session last said it is alive.
    /// </summary>
    public class ObjectLock : UserManagementObjectBase
    {
        public string ObjectType { get; set; }

        public int ObjectID { get; set; }

        public string UserSamName { get; set; }

        public string MachineName { get; set; }

        public Guid SessionID { get; set; }

        public override string TableName => "Locks";

        public override string UserReadableObjectType => TableName;

        public override void Load(DataRow row)
        {
            base.Load(row);
            ObjectType = DBHelper.ReadFieldString(row["ObjectType"]);
            ObjectID = DBHelper.ReadField(row["ObjectID"], 0);
            UserSamName = DBHelper.ReadFieldString(row["UserSamName"]);
            MachineName = DBHelper.ReadFieldString(row["MachineName"]);
            // Guid.Empty is the default handed to ReadField here, just as 0 is for ObjectID.
            SessionID = DBHelper.ReadField(row["SessionID"], Guid.Empty);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["ObjectType"] = ObjectType;
            row["ObjectID"] = ObjectID;
            row["UserSamName"] = DBHelper.WriteField(UserSamName);
            row["MachineName"] = DBHelper.WriteField(MachineName);
            // ObjectType and ObjectID go into the row unchanged, while the two names pass through
            // DBHelper.WriteField and the session Guid is written as text.
            row["SessionID"] = SessionID.ToString();
        }
    }
}
