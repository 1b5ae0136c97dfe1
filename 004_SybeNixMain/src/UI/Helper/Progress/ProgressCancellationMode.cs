using System;

namespace SybeNix.Main.UI.Helper.Progress
{
    /// <summary>
    /// Can be used to determine the 
    /// cancellation of something.
    /// </summary>
    public enum ProgressCancellationMode
    {
        /// <summary>
        /// The current operation can be cancelled.
        /// </summary>
        Cancelable,

        /// <summary>
        /// The current operation can NOT be cancelled.
        /// </summary>
        NotCancelable,
    }
}
