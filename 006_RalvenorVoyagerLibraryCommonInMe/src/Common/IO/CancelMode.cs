namespace Ralvenor.VoyagerLibrary.Common.IO
{
    /// <summary>
    /// What a long operation is told when it asks its <see cref="Cancelable"/> whether to go on.
    /// </summary>
    public enum CancelMode
    {
        Abort,
        BreakImmediately,
        Cancel,
        CancelAll,
        CancelByUser,
        CancelNow,
        CancelOK,
        CancelRequested,
        Canceled,
        Cancelled,
        Continue,
        ContinueExecution,
        DontCancel,
        ExceptionThrowingCancel,
        NextPart,
        NoCancel,
        None,
        Normal,
        NormalExecution,
        NotCanceled,
        Nothing,
        RequestCancel,
        Running,
        SoftCancel,
        Undefined
    }
}
