namespace SybeNix.RuntimeBase.Code.Sys
{
    using System;

    /// <summary>
    /// Ends an action that the user declined; nothing is shown for it.
    /// </summary>
    public class SilentException : Exception
    {
    }
}
