/*
 * Runs an HTTP server on the loopback address that hands out URLs for in-memory HTML strings or
 * local file paths and serves them back when those URLs are requested. Callers register content
 * through SetDocumentText or SetDocumentFile and receive a URL of the form base/texts/key.
 * MyModule later looks the key up through getDictionary and sends either the text or the file.
 * Initialize must run before the returned URLs resolve, since it picks the port and starts the
 * server, and Uninitialize stops it. The shared entry list and key counter are guarded by one
 * lock, and derived classes can swap in their own module or log writer through the virtual factory
 * methods.
 */
using System;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using ZetaLongPaths;
using Log = System.Diagnostics.Trace;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Code.HttpWebServer
{
	public class BaseWebServer
	{
		/// <summary>
		/// Built from LocalHost and Port, so Port reads as zero here until Initialize has assigned
		/// one.
		/// </summary>
		public string CoreBaseUrl
		{
			get
			{
				return string.Format("http://{0}:{1}/", LocalHost, Port);
			}
		}

		protected string realBaseUrl
		{
			get
			{
				return string.Format("{0}texts/", CoreBaseUrl);
			}
		}

		/// <summary>
		/// Assigned only by Initialize, from getFreePort.
		/// </summary>
		protected int Port
		{
			get;
			private set;
		}

		/// <summary>
		/// Resolved on first read and cached in _localHost. The default is 127.0.0.1. When the
		/// appSetting is missing, empty or "true" in any case, "localhost" is looked up and the
		/// name is used only if one of its addresses is 127.0.0.1. Any other setting value keeps
		/// the numeric address, and a socket failure during the lookup also keeps it.
		/// </summary>
		protected string LocalHost
		{
			get
			{
				if (_localHost == null)
				{
					_localHost = "127.0.0.1";
					var configValue = System.Configuration.ConfigurationManager.AppSettings["htmlEditor.localHost.intelligent"];
					if (string.IsNullOrEmpty(configValue) || configValue.ToLowerInvariant() == "true")
					{
						try
						{
							var local_host = System.Net.Dns.GetHostEntry("localhost");
							if (local_host.AddressList.Length > 0)
							{
								foreach (System.Net.IPAddress ip in local_host.AddressList)
								{
									if (ip.ToString() == "127.0.0.1")
									{
										_localHost = "localhost";
									}
								}
							}
						}
						catch (System.Net.Sockets.SocketException)
						{
							// stay forever at 127.0.0.1
						}
					}
				}

				return _localHost;
			}
		}

		/// <summary>
		/// Linear search under the lock for the entry with exactly this key. It returns null when
		/// nothing matches, which MyModule answers by declining the request.
		/// </summary>
		TextInfo getDictionary(string key)
		{
			lock (_thisLock)
			{
				foreach (TextInfo txt in _texts)
				{
					if (txt.Key == key)
					{
						return txt;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Clears the field before stopping, so a second call does nothing and Initialize can start
		/// a fresh server afterwards.
		/// </summary>
		public virtual void Uninitialize()
		{
			if (_server != null)
			{
				var server = _server;
				_server = null;
				server.Stop();
			}
		}

		/// <summary>
		/// Does nothing while a server is running. The port must be chosen before the server starts
		/// and before CoreBaseUrl is traced. The server binds only to the loopback address,
		/// whatever name LocalHost resolves to.
		/// </summary>
		public virtual void Initialize()
		{
			if (_server == null)
			{
				Port = getFreePort();
				_server = new HttpServer.HttpServer(CreateLogWriter());
				_server.Add(CreateModule());
				_server.Start(System.Net.IPAddress.Loopback, Port);
				System.Diagnostics.Trace.WriteLine(string.Format("[Web server] Started local web server for URL '{0}'.", CoreBaseUrl));
			}
		}

		/// <summary>
		/// Initialize calls these factories once per start, so overrides take effect on the next
		/// start.
		/// </summary>
		protected virtual ILogWriter CreateLogWriter()
		{
            return new MyLogWriter();
		}

        protected virtual HttpModule CreateModule()
		{
			return new MyModule(this);
		}
		
		/// <summary>
		/// Serves a registered file path, or a 404 when the file is gone. The content type comes
		/// from the extension, and caching is disabled. Content-Length is set from the file size
		/// before SendHeaders, and then the body goes out in 8192-byte chunks. Shared read access
		/// lets other processes keep writing the file.
		/// </summary>
		static void checkSendFile(IHttpRequest request, IHttpResponse response, string localFilePath)
		{
            if (ZlpIOHelper.FileExists(localFilePath))
			{
				response.ContentType = MimeHelper.MapFileExtensionToMimeType(PathHelper.GetExtension(localFilePath));
				var ifModifiedSince = request.Headers["if-Modified-Since"];

				// When If-Modified-Since is present the status is set to OK, so such a request is
				// answered with the full body.
				if (!string.IsNullOrEmpty(ifModifiedSince))
				{
					response.Status = HttpStatusCode.OK;
				}

				AddNeverCache(response);

				if (request.Method != "Headers" && response.Status != HttpStatusCode.NotModified)
				{
					Trace.WriteLine(string.Format("[Web server] Sending file for URL '{0}': '{1}'.", request.Uri.AbsolutePath, localFilePath));
					response.ContentLength = new ZlpFileInfo(localFilePath).Length;
					response.SendHeaders();
					using (var input = new FileStream(localFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						var readBuffer = new byte[8192];
						var bytes = input.Read(readBuffer, 0, 8192);
						while (bytes > 0)
						{
							response.SendBody(readBuffer, 0, bytes);
							bytes = input.Read(readBuffer, 0, 8192);
						}
					}
				}
				else
				{
					response.ContentLength = 0;
					response.SendHeaders();
					Trace.WriteLine("[Web server] Not sending.");
				}
			}
			else
			{
				Send404(response, localFilePath);
			}
		}
		
		/// <summary>
		/// Same flow as checkSendFile, but for a registered string that is always sent as
		/// text/html. Content-Length is the UTF-8 byte count, not the character count; for example,
		/// "ä" counts as 2 bytes.
		/// </summary>
		static void checkSendText(IHttpRequest request, IHttpResponse response, string text)
		{
			response.ContentType = "text/html";
			var ifModifiedSince = request.Headers["if-Modified-Since"];

			if (!string.IsNullOrEmpty(ifModifiedSince))
			{
				response.Status = HttpStatusCode.OK;
			}

			AddNeverCache(response);

			if (request.Method != "Headers" && response.Status != HttpStatusCode.NotModified)
			{
				Trace.WriteLine(string.Format("[Web server] Sending text for URL '{0}': '{1}'.", request.Uri.AbsolutePath, text));
				var bytes = GetBytesWithBom(text);
				response.ContentLength = bytes.Length;
				response.SendHeaders();
				response.SendBody(bytes, 0, bytes.Length);
			}
			else
			{
				response.ContentLength = 0;
				response.SendHeaders();
				Trace.WriteLine("[Web server] Not sending.");
			}
		}

		/// <summary>
		/// Encoding.UTF8.GetBytes returns only the encoded characters; the preamble is not
		/// included.
		/// </summary>
		protected static byte[] GetBytesWithBom(string text)
		{
			return System.Text.Encoding.UTF8.GetBytes(text);
		}

		/// <summary>
		/// Last-modified is set one year ahead, and a new random ETag is made for each response, so
		/// no two responses share one. The origin header lets pages from any origin read the
		/// response.
		/// </summary>
		protected static void AddNeverCache(IHttpResponse response)
		{
            response.AddHeader("Last-modified", DateTime.Now.AddYears(1).ToUniversalTime().ToString("r"));
            response.AddHeader("Cache-Control", "max-age=1, s-maxage=1, no-store, no-cache, must-revalidate, post-check=0, pre-check=0");
            response.AddHeader("Pragma", "no-cache");
            response.AddHeader("ETag", string.Format("\"{0}\"", Guid.NewGuid()));
            response.AddHeader("Access-Control-Allow-Origin", "*");
		}

		/// <summary>
		/// Strips each prefix at most once, in array order, and only while the current string
		/// starts with it; for example, "/texts/3" gives "3".
		/// </summary>
		protected static string RemoveUriStart(string[] uriStarts, string uri)
		{
			var result = uri;
			foreach (var uriStart in uriStarts)
			{
				result = result.StartsWith(uriStart) ? result.Substring(uriStart.Length) : result;
			}
			return result;
		}

		/// <summary>
		/// Cuts at the first '?', so "3?x=1" becomes "3". A string without one is returned
		/// unchanged.
		/// </summary>
		protected static string CleanUriEnd(string uri)
		{
			var firstQuestionmark = uri.IndexOf('?');
			if (firstQuestionmark < 0)
			{
				return uri;
			}
			return uri.Substring(0, firstQuestionmark);
		}

		/// <summary>
		/// Tries up to ten random ports from 9000 to 14999, since Random.Next excludes the upper
		/// bound, and throws if all ten are busy. Seeding from a new Guid keeps instances created
		/// in the same clock tick from drawing the same sequence.
		/// </summary>
		static int getFreePort()
		{
			var rnd = new Random(Guid.NewGuid().GetHashCode());
			var portRangeStartTemp = 9000;
			var portRangeEndTemp = 15000;
			for (var count = 0; count < 10; count ++)
			{
				var portCandidate = rnd.Next(portRangeStartTemp, portRangeEndTemp);
				if (isPortFree(portCandidate))
				{
					return portCandidate;
				}
			}
			throw new Exception(Resources.BaseWebServer_getFreePort_Unable_to_acquire_free_port_);
		}

		/// <summary>
		/// A port counts as free when no active TCP connection uses it as its local port.
		/// </summary>
		static bool isPortFree(int port)
		{
			var ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
			var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
			foreach (var tcpInfo in tcpConnInfoArray)
			{
				if (tcpInfo.LocalEndPoint.Port == port)
				{
					return false;
				}
			}
			return true;
		}
        
        public string SetDocumentText(object sender, string html)
		{
			return setTextInternal(sender, html, false);
		}

		/// <summary>
		/// Keeps one entry per sender hash code and kind. A sender that already has a text entry
		/// gets its content replaced and keeps its URL, while its text and file entries live side
		/// by side. New entries take the next counter value as key, in invariant culture, so the
		/// first is "1". Objects with equal hash codes share one entry. The log line includes the
		/// full content and a stack trace.
		/// </summary>
		string setTextInternal(object sender, string text, bool isLocalFile)
		{
			lock (_thisLock)
			{
				var hc = sender.GetHashCode();

				foreach (var txt in _texts)
				{
					if (txt.SenderHashCode == hc && txt.IsLocalFile == isLocalFile)
					{
						txt.Html = text;
						var url = realBaseUrl + txt.Key;

						Trace.WriteLine(string.Format("[Web server] Setting EXISTING document {0} for URL '{1}': '{2}'. Stack: {3}.", isLocalFile ? "file" : "text", url, text, new StackTrace()));

						return url;
					}
				}

				var stringKey = (++_counter).ToString(CultureInfo.InvariantCulture);
				_texts.Add(new TextInfo { SenderHashCode = hc, Key = stringKey, Html = text, IsLocalFile = isLocalFile });
				var resultUrl = realBaseUrl + stringKey;
				Trace.WriteLine(string.Format("[Web server] Setting NEW document {0} for URL '{1}': '{2}'. Stack: {3}.", isLocalFile ? "file" : "text", resultUrl, text, new StackTrace()));
				
				return resultUrl;
			}
		}

		/// <summary>
		/// Only the path is stored. The file is read at request time, so later changes to it are
		/// served without registering it again.
		/// </summary>
		public string SetDocumentFile(object sender, string localFilePath)
		{
			return setTextInternal(sender, localFilePath, true);
		}

		/// <summary>
		/// Sets status 404 and sends the headers, then a body formatted from a resource string with
		/// the path and the extra info (empty when null). The body is encoded with
		/// Encoding.Default, the system ANSI code page on .NET Framework.
		/// </summary>
		protected static void Send404(IHttpResponse response, string filePath, string additionalInfo = null)
		{
			response.Status = HttpStatusCode.NotFound;
			response.SendHeaders();
            response.SendBody(Encoding.Default.GetBytes(string.Format(SybeNix.Main.Properties.Resources.BaseWebServer_Send404, filePath, additionalInfo ?? string.Empty)));
		}
		
		string _localHost;
		
		/// <summary>
		/// _counter and _texts are touched only under _thisLock. _counter only grows, so keys are
		/// never reused during the instance's lifetime.
		/// </summary>
		int _counter;
		HttpServer.HttpServer _server;
		readonly List<TextInfo> _texts = new List<TextInfo>();
		readonly object _thisLock = new object();

		#region MyLogWriter
		/// <summary>
		/// Passes the HTTP library's log messages both to Trace and to LogCentral, with a prefix
		/// and a remapped level.
		/// </summary>
		class MyLogWriter : ILogWriter
		{
			#region ILogWriter

			public void Write(object source, LogPrio priority, string message)
			{
				traceLog(priority.ToString(), message);
				LogCentral.Current.LogTyped(mapLogType(priority), formatLogMessage(message));
			}

			#endregion

			private static void traceLog(string type, string message)
			{
				Trace.WriteLine(string.Format("[Preview web server, {0}] {1}", type, message));
			}

			static string formatLogMessage(string message)
			{
				// new for v13: Prefix to easily search for preview related messages in ZRT log file.
				return string.Format("[Preview web server] {0}", message);
			}

			private static LogType mapLogType(LogPrio priority)
			{
				switch (priority)
				{
					// generally remapped to make it more intuitively for log usage
					case LogPrio.Trace:
						return LogType.Debug;
					case LogPrio.Debug:
						return LogType.Info;
					case LogPrio.Info:
						return LogType.Debug;
					case LogPrio.Warning:
						return LogType.Warning;
					case LogPrio.Error:
						return LogType.Error;
					case LogPrio.Fatal:
						return LogType.Fatal;
					// An unlisted priority throws instead of being logged at a guessed level.
					default:
						throw new ArgumentOutOfRangeException("priority");
				}
			}
		}
		#endregion

		#region MyModule
		/// <summary>
		/// Routes /texts paths to registered entries and declines favicon requests; returning false
		/// leaves the request to the server's other handling. Any other path throws.
		/// </summary>
		protected class MyModule : HttpModule
		{
			readonly BaseWebServer _owner;

			public MyModule(BaseWebServer owner)
			{
				_owner = owner;
			}

			public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
			{
				var uri = request.Uri.AbsolutePath;

				// The check has no trailing slash, so "/textsX" also enters here; its key stays
				// "/textsX", is not found, and the request is declined.
				if (uri.StartsWith("/texts"))
				{
					var uriStarts = new[] { @"/texts/" };
					var requestedKey = CleanUriEnd(RemoveUriStart(uriStarts, uri));
					var info1 = _owner.getDictionary(requestedKey);

					if (info1 == null)
					{
						return false;
					}

					// For file entries, Html holds a local path.
					if (info1.IsLocalFile)
					{
						checkSendFile(request, response, info1.Html);
					}
					else
					{
						checkSendText(request, response, info1.Html);
					}

					return true;
				}

				if (uri.StartsWith("/favicon.ico"))
				{
					return false;
				}
				
				throw new Exception(string.Format(SybeNix.Main.Properties.Resources.MyModule_Process_UnexpectedPath, uri));
			}
		}
		#endregion

		/// <summary>
		/// Html holds either markup or a file path, depending on IsLocalFile.
		/// </summary>
		class TextInfo
		{
			public int SenderHashCode { get; set; }

			public string Key { get; set; }

			public string Html { get; set; }

			public bool IsLocalFile { get; set; }
		}
	}
}
