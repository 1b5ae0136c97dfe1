/*
 * Holds ObjectPermission entries as a database object collection. ContainsNonNullElements is false
 * for an empty list and also for a list of only nulls.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using System.Collections.Generic;
    using System.Linq;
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

        public bool ContainsNonNullElements => this.Any(permission => permission != null);
    }
}
