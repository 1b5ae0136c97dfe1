namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class UserCollection : DBObjectCollectionBase<User>
    {
        public UserCollection()
        {
        }

        public UserCollection(IEnumerable<User> collection)
            : base(collection)
        {
        }
    }
}
