namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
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
