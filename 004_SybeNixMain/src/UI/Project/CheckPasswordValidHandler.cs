namespace SybeNix.Main.UI.Project
{
    /// <summary>
    /// Called when checking password validity.
    /// </summary>
    public delegate bool CheckPasswordValidHandler(string userName, string password);
}
