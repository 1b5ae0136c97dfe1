/*
 * Carries how one work item ended, its description, tag, exception and cancel flag, as read-only
 * values fixed at construction.
 */
namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;

    /// <summary>
    /// How a work item ended, handed to its post-execute step.
    /// </summary>
    public class ThreadQueuePostExecuteCallbackParameters
    {
        /// <summary>
        /// Internal, so only this assembly creates these; callers can only read them.
        /// </summary>
        internal ThreadQueuePostExecuteCallbackParameters(string description, object tag, Exception exception, bool isCanceled)
        {
            Description = description;
            Tag = tag;
            Exception = exception;
            IsCanceled = isCanceled;
        }

        public string Description { get; }

        public object Tag { get; }

        public Exception Exception { get; }

        public bool IsCanceled { get; }
    }
}
