namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Lets a caller stop a long operation that runs elsewhere; the operation asks WantCancel now
    /// and then (see AsynchronousCancelHelper.CheckThrowCancel).
    /// </summary>
    public interface IAsynchronousCancel
    {
        bool WantCancel { get; }

        void Cancel();
    }
}
