// Stand-in for HttpServer.IHttpRequest: the request a module answers.
using System;
using System.Collections.Specialized;

namespace HttpServer
{
    public interface IHttpRequest
    {
        NameValueCollection Headers { get; }
        string Method { get; }
        Uri Uri { get; }
        HttpParam Param { get; }
    }
}
