/*
 * Serves plain-text requests over HTTP with HttpListener, at a URL built by IpcEndpoint for a
 * given or free port. Start opens the listener and starts a background thread that accepts
 * requests and queues each to the thread pool; handle reads the UTF-8 body, raises ReceivedRequest
 * and writes the handler's answer with a status code. Stop closes the listener, which ends the
 * accept loop, after which Start may be called again.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using ZetaIpc.Runtime.Heap;

namespace ZetaIpc.Runtime.Server
{
    /// <summary>
    /// Receives text requests from other processes of this machine and answers each with the
    /// text that a ReceivedRequest handler gives. Requests are handled on pool threads.
    /// </summary>
    public class IpcServer : IDisposable
    {
        private HttpListener _listener;

        public int Port { get; private set; }

        public event EventHandler<ReceivedRequestEventArgs> ReceivedRequest;

        /// <summary>
        /// Listens at the given port, or at a free one where none is given.
        /// </summary>
        public void Start(int port = 0)
        {
            // Only one listener at a time; Stop must come first.
            if (_listener != null)
            {
                throw new InvalidOperationException("The IPC server is already running.");
            }

            var usedPort = port == 0 ? IpcEndpoint.GetFreePort() : port;
            var listener = new HttpListener();
            listener.Prefixes.Add(IpcEndpoint.GetUrl(usedPort));
            listener.Start();
            // Stored only after listener.Start succeeds, so a failed start leaves the server
            // stopped.
            _listener = listener;
            Port = usedPort;

            // The loop gets its own listener rather than reading _listener, so a later Stop and
            // Start cannot redirect it; as a background thread it does not keep the process alive.
            new Thread(() => listen(listener)) { IsBackground = true, Name = "IpcServer" }.Start();
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null)
            {
                listener.Close();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void listen(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                // Handlers therefore run concurrently and must cope with being called on several
                // threads at once.
                ThreadPool.QueueUserWorkItem(_ => handle(context));
            }
        }

        private void handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = reader.ReadToEnd();
                }

                var args = new ReceivedRequestEventArgs(request);
                ReceivedRequest?.Invoke(this, args);

                // An unhandled request gives 404 and a fixed text; a handled one gives 200 with
                // args.Response.
                response.StatusCode = args.Handled ? 200 : 404;
                write(response, args.Handled ? args.Response : "The request was not handled.");
            }
            catch (Exception ex)
            {
                // Any failure in reading or in a handler becomes 500 with the exception's message.
                response.StatusCode = 500;
                write(response, ex.Message);
            }
        }

        private static void write(HttpListenerResponse response, string text)
        {
            // A null text gives an empty body.
            var bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            using (var stream = response.OutputStream)
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
