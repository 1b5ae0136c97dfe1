namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import
{
    /// <summary>
    /// Which of the directory's users (or groups) an import takes: all, only the selected ones,
    /// or all but the selected ones.
    /// </summary>
    public enum UserLdapImportMode
    {
        All,
        Include,
        Exclude
    }
}
