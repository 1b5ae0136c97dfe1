// Stand-in for HttpServer's session class: the one empty session every request gets.
namespace HttpServer.Sessions
{
    internal sealed class HttpSession : IHttpSession
    {
        public static readonly HttpSession None = new HttpSession();
    }
}
