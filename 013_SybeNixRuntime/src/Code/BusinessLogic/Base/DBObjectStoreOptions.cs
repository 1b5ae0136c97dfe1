namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    /// <summary>
    /// How an object is stored: SetModifyUserAndDate off leaves its modification stamp as it was.
    /// </summary>
    public class DBObjectStoreOptions
    {
        public bool SetModifyUserAndDate { get; set; } = true;
    }
}
