// Stand-in for HttpServer.HttpServer (the small embedded web server library): serves HTTP through System.Net.HttpListener.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using HttpServer.HttpModules;
using HttpServer.Sessions;

namespace HttpServer
{
    public class HttpServer
    {
        private readonly ILogWriter _logWriter;
        private readonly List<HttpModule> _modules = new List<HttpModule>();
        private HttpListener _listener;

        public HttpServer(ILogWriter logWriter)
        {
            _logWriter = logWriter;
        }

        public void Add(HttpModule module)
        {
            _modules.Add(module);
        }

        public void Start(IPAddress address, int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, port));
            if (IPAddress.IsLoopback(address))
                listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            _listener = listener;
            _logWriter?.Write(this, LogPrio.Info, string.Format("Listening on {0}:{1}.", address, port));
            new Thread(() => listen(listener)) { IsBackground = true, Name = "HttpServer" }.Start();
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            listener?.Close();
        }

        private void listen(HttpListener listener)
        {
            while (_listener == listener)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (_listener != listener)
                {
                    return;
                }
                catch (HttpListenerException ex)
                {
                    _logWriter?.Write(this, LogPrio.Error, ex.Message);
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => handle(context));
            }
        }

        private void handle(HttpListenerContext context)
        {
            var request = new HttpRequest(context.Request);
            var response = new HttpResponse(context.Response);
            try
            {
                _logWriter?.Write(this, LogPrio.Trace, context.Request.HttpMethod + " " + request.Uri);
                var handled = false;
                foreach (var module in _modules.ToArray())
                {
                    // Modules get HttpSession.None here; the library hands each request a session
                    // it keeps across requests.
                    if (module.Process(request, response, HttpSession.None))
                    {
                        handled = true;
                        break;
                    }
                }
                if (!handled)
                {
                    response.Status = HttpStatusCode.NotFound;
                    response.SendHeaders();
                }
            }
            catch (Exception ex)
            {
                _logWriter?.Write(this, LogPrio.Error, ex.ToString());
                try
                {
                    response.Status = HttpStatusCode.InternalServerError;
                    response.SendHeaders();
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                try
                {
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    _logWriter?.Write(this, LogPrio.Warning, ex.Message);
                }
            }
        }
    }
}
