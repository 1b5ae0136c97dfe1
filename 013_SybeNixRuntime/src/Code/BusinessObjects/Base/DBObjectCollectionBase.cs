namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System.Collections.Generic;

    public class DBObjectCollectionBase<T> : List<T>
        where T : DBObjectBase
    {
        public DBObjectCollectionBase()
        {
        }

        public DBObjectCollectionBase(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }
}
