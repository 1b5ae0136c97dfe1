namespace Ralvenor.VoyagerLibrary.Tools.Storage
{
    /// <summary>
    /// A store of named values that outlives the program run (user and global settings).
    /// </summary>
    public interface IPersistentPairStorage
    {
        void PersistValue(string name, object value);

        /// <summary>The stored value, or null when there is none.</summary>
        object RetrieveValue(string name);

        void DeleteValue(string name);

        void Flush();
    }
}
