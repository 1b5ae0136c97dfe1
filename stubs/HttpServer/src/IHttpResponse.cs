// Stand-in for HttpServer.IHttpResponse: the response a module writes.
using System.Net;

namespace HttpServer
{
    public interface IHttpResponse
    {
        string ContentType { get; set; }
        HttpStatusCode Status { get; set; }
        long ContentLength { get; set; }
        void AddHeader(string name, string value);
        void SendHeaders();
        void SendBody(byte[] buffer, int offset, int count);
    }
}
