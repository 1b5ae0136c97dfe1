namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class ObjectPermissionCollection : DBObjectCollectionBase<ObjectPermission>
    {
        public ObjectPermissionCollection()
        {
        }

        public ObjectPermissionCollection(IEnumerable<ObjectPermission> collection)
            : base(collection)
        {
        }
    }
}
