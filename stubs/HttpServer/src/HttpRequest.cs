// Stand-in for HttpServer's request class: an HttpListenerRequest seen through IHttpRequest.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;

namespace HttpServer
{
    internal sealed class HttpRequest : IHttpRequest
    {
        public HttpRequest(HttpListenerRequest request)
        {
            Headers = request.Headers;
            Method = request.HttpMethod;
            Uri = request.Url;
            var values = new NameValueCollection(request.QueryString);
            if (request.HasEntityBody && (request.ContentType ?? string.Empty).StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                // Only URL-encoded bodies reach Param here; the library also decodes multipart
                // form bodies and their files.
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    values.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
            }
            Param = new HttpParam(values);
        }

        public NameValueCollection Headers { get; }
        public string Method { get; }
        public Uri Uri { get; }
        public HttpParam Param { get; }
    }
}
