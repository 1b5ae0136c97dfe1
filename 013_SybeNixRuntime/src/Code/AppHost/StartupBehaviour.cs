namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// What the main window does at start when no project was handed to it.
    /// </summary>
    public enum StartupBehaviour
    {
        DoNothing,
        ShowLast,
        ShowWelcome,
        ShowOpenProjectDialog
    }
}
