// Stand-in for HttpServer.LogPrio: the priority of a web server log line.
namespace HttpServer
{
    public enum LogPrio
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
