/*
 * Carries the outcome of an asynchronous IsUpdatePresent call. Result first throws if the call
 * failed or was cancelled, and only then casts the first result.
 */
using System;
using System.ComponentModel;

namespace SybeNix.Main.CheckUpdate
{
    public class IsUpdatePresentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal IsUpdatePresentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public UpdatePresentCheckResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (UpdatePresentCheckResult)_results[0];
            }
        }
    }
}
