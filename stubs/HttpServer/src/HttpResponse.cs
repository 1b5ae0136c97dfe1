// Stand-in for HttpServer's response class: writes through an HttpListenerResponse.
using System.Net;

namespace HttpServer
{
    internal sealed class HttpResponse : IHttpResponse
    {
        private readonly HttpListenerResponse _response;

        public HttpResponse(HttpListenerResponse response)
        {
            _response = response;
            ContentType = "text/html";
            Status = HttpStatusCode.OK;
        }

        public string ContentType { get; set; }
        public HttpStatusCode Status { get; set; }
        public long ContentLength { get; set; }

        public void AddHeader(string name, string value)
        {
            _response.Headers.Set(name, value);
        }

        /// <summary>
        /// Headers go out with the first body write here; the library writes them at once.
        /// </summary>
        public void SendHeaders()
        {
            _response.StatusCode = (int)Status;
            _response.ContentType = ContentType;
            _response.ContentLength64 = ContentLength;
        }

        public void SendBody(byte[] buffer, int offset, int count)
        {
            _response.OutputStream.Write(buffer, offset, count);
        }
    }
}
