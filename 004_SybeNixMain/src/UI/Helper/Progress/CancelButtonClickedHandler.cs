using System;
using System.Threading;

namespace SybeNix.Main.UI.Helper.Progress
{
    /// <summary>
    /// Notification for a specific "Cancel" button click.
    /// If the return value is not null, the user request a cancel
    /// and the enclosing routine should be interrupted. The delegate
    /// should not perform any cancellation reason (like throwing an exception)
    /// itself.
    /// </summary>
    public delegate ManualResetEvent CancelButtonClickedHandler();
}
