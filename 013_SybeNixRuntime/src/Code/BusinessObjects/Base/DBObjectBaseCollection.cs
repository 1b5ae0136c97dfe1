namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    /// <summary>
    /// Business objects of any kind, e.g. the objects selected in the tree.
    /// </summary>
    public class DBObjectBaseCollection : DBObjectCollectionBase<DBObjectBase>
    {
        public DBObjectBaseCollection()
        {
        }
    }
}
