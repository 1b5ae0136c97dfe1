namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;

    /// <summary>
    /// Work done in the background failed; the inner exception tells why.
    /// </summary>
    public class BackgroundProcessingException : Exception
    {
        public BackgroundProcessingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
