namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;

    public static class AsynchronousCancelHelper
    {
        /// <summary>
        /// Throws an OperationCanceledException when the cancel (if any) wants to stop, or when the
        /// thread-pool work item running on this thread was cancelled.
        /// </summary>
        public static void CheckThrowCancel(IAsynchronousCancel cancel)
        {
            if (cancel != null && cancel.WantCancel)
            {
                throw new OperationCanceledException();
            }

            ThreadPoolManager.CheckWantCancel();
        }
    }
}
