namespace SybeNix.Runtime.Code.BusinessObjects.UserManagement
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class UserGroupCollection : DBObjectCollectionBase<UserGroup>
    {
        public UserGroupCollection()
        {
        }

        public UserGroupCollection(IEnumerable<UserGroup> collection)
            : base(collection)
        {
        }
    }
}
