namespace SybeNix.Runtime.Code.Sys
{
    using System;

    /// <summary>
    /// Thrown when an object to store is not valid; the message tells the user what to change.
    /// </summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }
}
