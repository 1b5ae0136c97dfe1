/*
 * An exception type with only a message constructor, which passes the text straight to Exception.
 */
namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;

    public class ThreadPoolCannotCreateWorkItemGroupException : Exception
    {
        public ThreadPoolCannotCreateWorkItemGroupException(string message)
            : base(message)
        {
        }
    }
}
