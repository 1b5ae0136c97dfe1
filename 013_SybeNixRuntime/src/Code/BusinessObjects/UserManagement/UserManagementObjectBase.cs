namespace SybeNix.Runtime.Code.BusinessObjects.UserManagement
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Base of the rows of users, user groups, their memberships and object permissions: written
    /// by ID; not stored yet while its ID is 0 (IsEmpty).
    /// </summary>
    public abstract class UserManagementObjectBase : DBObjectBase
    {
        public bool IsEmpty => ID <= 0;

        public override string ShortTableName => TableName;

        public override void Store()
        {
            Store((DBObjectStoreOptions)null);
        }

        public void Store(DBObjectStoreOptions options)
        {
            StoreRow(row =>
            {
                if (options?.SetModifyUserAndDate ?? true)
                {
                    DateModified = DateTime.Now;
                    row["DateModified"] = DateModified;
                }
            });

            base.Store();
        }
    }
}
