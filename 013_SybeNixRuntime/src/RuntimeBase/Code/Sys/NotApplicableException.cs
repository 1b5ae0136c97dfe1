namespace SybeNix.RuntimeBase.Code.Sys
{
    using System;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Thrown by a member that has no meaning in the program it runs in (e.g. a data cache in the
    /// scheduler).
    /// </summary>
    public class NotApplicableException : Exception
    {
        public NotApplicableException()
            : base(Resources.NotApplicableException_Message)
        {
        }
    }
}
