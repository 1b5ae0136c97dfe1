using System;

namespace ZetaIpc.Runtime.Server
{
    /// <summary>
    /// A handler that answers sets Response and Handled; an unhandled request is refused.
    /// </summary>
    public class ReceivedRequestEventArgs : EventArgs
    {
        public ReceivedRequestEventArgs(string request)
        {
            Request = request;
        }

        public string Request { get; }
        public string Response { get; set; }
        public bool Handled { get; set; }
    }
}
