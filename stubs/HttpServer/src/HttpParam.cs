// Stand-in for HttpServer.HttpParam: the request's query string and form values by name.
using System.Collections.Specialized;

namespace HttpServer
{
    public class HttpParam
    {
        private readonly NameValueCollection _values;

        internal HttpParam(NameValueCollection values)
        {
            _values = values;
        }

        public HttpInputItem this[string name] => new HttpInputItem(name, _values[name]);
    }
}
