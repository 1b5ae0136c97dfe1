/*
 * Says whether progress can be cancelled. Four alias names map onto the same two values,
 * Cancelable and NotCancelable.
 */
namespace SybeNix.Main.Helper.Progress
{
    public enum ProgressCancellationMode
    {
        Cancelable = 0,
        NotCancelable = 1,
        FullyAllowed = Cancelable,
        NotAllowed = NotCancelable,
        CancellableApplication = Cancelable,
        NotCancellable = NotCancelable
    }
    ;
}
