/*
 * Callback for a progress cancel click that returns a ManualResetEvent.
 */
using System.Threading;

namespace SybeNix.Main.Helper.Progress
{
    public delegate ManualResetEvent CancelButtonClickedHandler();
}
