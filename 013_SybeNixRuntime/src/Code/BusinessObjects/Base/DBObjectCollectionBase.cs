namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System.Collections.Generic;
    using System.Linq;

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

        public T GetByID(int id)
        {
            return this.FirstOrDefault(item => item.ID == id);
        }
    }
}
