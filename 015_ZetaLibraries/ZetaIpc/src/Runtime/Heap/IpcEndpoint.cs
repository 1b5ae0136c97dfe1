using System.Net;
using System.Net.Sockets;

namespace ZetaIpc.Runtime.Heap
{
    /// <summary>
    /// Where server and client meet: HTTP on the loopback address only, at a port of this machine.
    /// </summary>
    public static class IpcEndpoint
    {
        public static string GetUrl(int port)
        {
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// A port that is free on the loopback address at the time of the call.
        /// </summary>
        public static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
