namespace SybeNix.RuntimeBase.Code.Sys
{
    using System;

    /// <summary>
    /// Thrown by a member that has no meaning in the program it runs in.
    /// </summary>
    [Serializable]
    public class NotApplicableException : Exception
    {
        public NotApplicableException()
            : base(Runtime.Properties.Resources.NotApplicableException_Message)
        {
        }
    }
}
