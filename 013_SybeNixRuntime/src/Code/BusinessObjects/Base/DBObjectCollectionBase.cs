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

        /// <summary>
        /// The item with the given ID, or null.
        /// </summary>
        public T GetByID(int id)
        {
            return this.FirstOrDefault(item => item.ID == id);
        }

        public int[] ToIDArray()
        {
            return this.Select(item => item.ID).ToArray();
        }

        /// <summary>
        /// The runtime type of each item, in the order of the items.
        /// </summary>
        public System.Type[] ToTypeArray()
        {
            return this.Select(item => item.GetType()).ToArray();
        }
    }
}
