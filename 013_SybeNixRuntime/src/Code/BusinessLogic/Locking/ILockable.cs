namespace SybeNix.Runtime.Code.BusinessLogic.Locking
{
    /// <summary>
    /// An object that is locked by its type name and ID while one user edits it.
    /// </summary>
    public interface ILockable
    {
        int ID { get; }

        string Type { get; }
    }
}
