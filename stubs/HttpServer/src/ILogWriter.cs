// Stand-in for HttpServer.ILogWriter: where the web server writes its log lines.
namespace HttpServer
{
    public interface ILogWriter
    {
        void Write(object source, LogPrio priority, string message);
    }
}
