namespace SybeNix.Main.UI.Helper
{
    /// <summary>
    /// Determines, if wait cursor usage
    /// </summary>
    public enum WaitCursorUsage
    {
        /// <summary>
        /// Use it.
        /// </summary>
        Use,

        /// <summary>
        /// Do not use it.
        /// </summary>
        DoNotUse,
    }
}
