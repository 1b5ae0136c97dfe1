using System.Net;
using System.Text;
using ZetaIpc.Runtime.Heap;

namespace ZetaIpc.Runtime.Client
{
    /// <summary>
    /// Sends text requests to the IpcServer of another process at its port and returns its answer.
    /// A refused or failed request throws a WebException.
    /// </summary>
    public class IpcClient
    {
        private int _port;

        public void Initialize(int port)
        {
            _port = port;
        }

        public string Send(string request)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8, Proxy = null })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/plain; charset=utf-8";
                return client.UploadString(IpcEndpoint.GetUrl(_port), request);
            }
        }
    }
}
