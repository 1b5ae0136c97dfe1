// Stand-in for HttpServer.HttpModules.HttpModule: a handler the server asks in turn until one answers the request.
using HttpServer.Sessions;

namespace HttpServer.HttpModules
{
    public abstract class HttpModule
    {
        public abstract bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session);
    }
}
