// Stand-in for HttpServer.Sessions.IHttpSession: the session passed to modules (the callers keep no session data).
namespace HttpServer.Sessions
{
    public interface IHttpSession
    {
    }
}
