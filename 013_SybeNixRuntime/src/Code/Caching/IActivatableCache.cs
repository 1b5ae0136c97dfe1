namespace SybeNix.Runtime.Code.Caching
{
    /// <summary>
    /// Something that keeps values read from settings and reads them again once told to clear.
    /// </summary>
    public interface IActivatableCache
    {
        void ClearCache();
    }
}
