namespace Ralvenor.VoyagerLibrary.Common.IO
{
    /// <summary>
    /// Asked by a long operation, now and then, whether to go on; the user state passed with each
    /// question can carry progress (e.g. a text to show).
    /// </summary>
    public delegate CancelMode Cancelable(object userState);
}
