namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Lets the user stop a long operation: the operation asks it now and then and ends early once
    /// it answers true (see AsynchronousCancelHelper.CheckThrowCancel).
    /// </summary>
    public interface IAsynchronousCancel
    {
        bool IsCancelled { get; }

        void Cancel();
    }
}
