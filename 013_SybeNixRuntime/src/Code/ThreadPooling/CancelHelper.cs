/*
 * Turns three kinds of stop signal into one OperationCanceledException: a BackgroundWorker's
 * pending cancellation, the CancelMode a Cancelable callback returns, and an IAsynchronousCancel.
 * IsOperationCanceledException then recognises that exception even when it comes wrapped in other
 * exceptions.
 */
namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using Ralvenor.VoyagerLibrary.Common.IO;

    /// <summary>
    /// Ends a long operation with an OperationCanceledException once whatever runs it asks to stop.
    /// </summary>
    public static class CancelHelper
    {
        public static void CheckThrowCancel(this BackgroundWorker worker)
        {
            if (worker != null && worker.CancellationPending)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// The user state goes with the question (e.g. the item being worked on).
        /// </summary>
        public static void CheckThrowCancel(Cancelable cancelable, object userState = null)
        {
            // The callback is asked again on every call, with the user state; isGoOn decides
            // whether its answer means stop.
            if (cancelable != null && !isGoOn(cancelable(userState)))
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Passes the call on, so it also checks whether the thread-pool work item on this thread
        /// was cancelled.
        /// </summary>
        public static void CheckThrowCancel(IAsynchronousCancel cancel)
        {
            AsynchronousCancelHelper.CheckThrowCancel(cancel);
        }

        /// <summary>
        /// True when the error is a cancellation, also when it comes wrapped (by reflection or tasks).
        /// </summary>
        public static bool IsOperationCanceledException(Exception error)
        {
            while (error != null)
            {
                if (error is OperationCanceledException)
                {
                    return true;
                }

                // With exactly one inner error, the loop goes on with that error; cancellation is
                // then checked again one level down.
                if (error is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
                {
                    error = aggregate.InnerExceptions[0];
                }
                else
                {
                    // Only reflection and aggregate wrappers are unwrapped. Any other exception
                    // ends the loop with false, even one whose inner error is a cancellation.
                    error = error is TargetInvocationException || error is AggregateException ? error.InnerException : null;
                }
            }

            return false;
        }

        /// <summary>
        /// True means go on for the listed modes; every other value reaches default and counts as a
        /// request to stop.
        /// </summary>
        private static bool isGoOn(CancelMode mode)
        {
            switch (mode)
            {
                case CancelMode.None:
                case CancelMode.Normal:
                case CancelMode.NormalExecution:
                case CancelMode.Continue:
                case CancelMode.ContinueExecution:
                case CancelMode.DontCancel:
                case CancelMode.NoCancel:
                case CancelMode.NotCanceled:
                case CancelMode.Nothing:
                case CancelMode.Running:
                case CancelMode.Undefined:
                case CancelMode.NextPart:
                    return true;
                default:
                    return false;
            }
        }
    }
}
