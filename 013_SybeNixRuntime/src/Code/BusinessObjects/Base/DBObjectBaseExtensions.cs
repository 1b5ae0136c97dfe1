namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    public static class DBObjectBaseExtensions
    {
        /// <summary>
        /// Whether there is no object or one not stored yet.
        /// </summary>
        public static bool IsNullOrEmpty(this DBObjectBase obj) => DBObjectBase.IsNullOrEmpty(obj);
    }
}
