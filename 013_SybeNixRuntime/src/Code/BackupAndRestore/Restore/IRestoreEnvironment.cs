namespace SybeNix.Runtime.Code.BackupAndRestore.Restore
{
    using ZetaLongPaths;

    /// <summary>
    /// What restoring needs of the program: the folder that restored projects go to.
    /// </summary>
    public interface IRestoreEnvironment
    {
        ZlpDirectoryInfo ProjectsFolder { get; }
    }
}
