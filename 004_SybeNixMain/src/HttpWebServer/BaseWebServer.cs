using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using ZetaHtmlEditControl.Code.HttpServer;
using ZetaLongPaths;
using SybeNix.RuntimeBase.Code.Config;

namespace SybeNix.Main.HttpWebServer
{
	/// <summary>
	/// Base implementation of web server.
	/// </summary>
	public class BaseWebServer : IExternalWebServer
	{
		/// <summary>
		/// Text entries are never removed; a sender that was seen before reuses its entry and key,
		/// so the list grows only with distinct sender hashes.
		/// </summary>
		private readonly List<TextInfo> _texts = new List<TextInfo>();
		private readonly List<LocalFileInfo> _localFiles = new List<LocalFileInfo>();
		private readonly List<UrlMapInfo> _urlMaps = new List<UrlMapInfo>();

		/// <summary>
		/// Resolved once on first read and cached for the life of the instance.
		/// </summary>
		private string _localHost;
		/// <summary>
		/// Pomocná proměnná pro sekvenční komunikaci.
		/// </summary>
		private int _counter;

		protected readonly object ThisLock = new object();

		/// <summary>
		/// Built on every read from LocalHost and Port, so it is only meaningful after Initialize
		/// has set Port.
		/// </summary>
		public string CoreBaseFullAbsoluteUrl => string.Format(CultureInfo.InvariantCulture, "http://{0}:{1}/", LocalHost, Port);

		protected string RealBaseFullAbsoluteUrl => CoreBaseFullAbsoluteUrl + "texts/";

		protected string RealBaseLocalFilesFullAbsoluteUrl => CoreBaseFullAbsoluteUrl + "localfiles/";

		/// <summary>
		/// Returns current IP port.
		/// </summary>
		protected int Port { get; private set; }

		protected string LocalHost
		{
			get
			{
				if (_localHost == null)
				{
					// Loopback literal is the default; it becomes "localhost" only when name
					// resolution of "localhost" yields this exact address.
					_localHost = "127.0.0.1";

					string value = FlexibleConfigurationManager.AppSettings["htmlEditor.localHost.intelligent"];
					// A missing or empty setting counts as enabled; any value other than "true"
					// (case-insensitive) keeps the literal address.
					if (string.IsNullOrEmpty(value) || value.ToLowerInvariant() == "true")
					{
						try
						{
							IPHostEntry hostEntry = Dns.GetHostEntry("localhost");
							if (hostEntry.AddressList.Length > 0)
								foreach (IPAddress address in hostEntry.AddressList)
									if (address.ToString() == _localHost)
										_localHost = "localhost";
						}
						catch (System.Net.Sockets.SocketException)
						{
						}
					}
				}
				return _localHost;
			}
		}

		/// <summary>
		/// Uninitializes local web server.
		/// </summary>
		public virtual void Uninitialize()
		{
			if (_server != null)
			{
				// The field is cleared before Stop so a second Uninitialize call, or one made
				// while Stop is running, does not stop the same server twice.
				HttpServer.HttpServer server = _server;
				_server = null;
				server.Stop();
			}
		}

		private HttpServer.HttpServer _server;

		/// <summary>
		/// Initializes web server.
		/// </summary>
		public virtual void Initialize()
		{
			// Calling Initialize again while running does nothing; Port and the server stay
			// unchanged.
			if (_server == null)
			{
				// Port must be chosen before CoreBaseFullAbsoluteUrl is used in the log line
				// below.
				Port = getFreePort();
				_server = new HttpServer.HttpServer(CreateLogWriter());
				_server.Add(CreateModule());
				// Binding to IPAddress.Loopback keeps the server unreachable from other machines,
				// whatever LocalHost resolves to.
				_server.Start(IPAddress.Loopback, Port);

				LogCentral.Current.Info("[Web server] Started local web server for URL '" + CoreBaseFullAbsoluteUrl + "'.");
			}
		}

		protected virtual ILogWriter CreateLogWriter()
		{
			return new MyLogWriter();
		}

		protected virtual HttpModule CreateModule()
		{
			return new MyHttpModule(this);
		}

		/// <summary>
		/// Kontroluje, zda by se neměl poslat text.
		/// </summary>
		/// <param name="request">Poslaný požadavek.</param>
		/// <param name="response">Odpověď.</param>
		/// <param name="text">Text.</param>
		internal static void checkSendText(IHttpRequest request, IHttpResponse response, string text, Dictionary<string, string> additionalHeaders = null)
		{
			response.ContentType = "text/html";

			// A conditional request is always answered with 200 and the full text, because the
			// content changes between calls.
			if (!string.IsNullOrEmpty(request.Headers["if-Modified-Since"]))
			{
				response.Status = HttpStatusCode.OK;
			}

			AddNeverCache(response);
			CheckAddHeaders(response, additionalHeaders);

			// The method is compared with the literal "Headers"; any other method, including HEAD,
			// gets a body.
			if (request.Method != "Headers" && response.Status != HttpStatusCode.NotModified)
			{
				LogCentral.Current.Info("[Web server] Sending text for URL '" + request.Uri.AbsolutePath + "': '" + text + "'.");
				// Despite the helper's name, plain UTF-8 bytes without a byte order mark are sent;
				// ContentLength must match this byte count.
				var bytes = GetBytesWithBom(text);
				response.ContentLength = bytes.Length;
				response.SendHeaders();
				response.SendBody(bytes, 0, bytes.Length);
			}
			else
			{
				response.ContentLength = 0;
				response.SendHeaders();
				LogCentral.Current.Info("[Web server] Not sending.");
			}
		}

		internal static void CheckSendFilePath(IHttpRequest request, IHttpResponse response, string filePath, Dictionary<string, string> additionalHeaders = null)
		{
			if (!string.IsNullOrEmpty(filePath) && ZlpIOHelper.FileExists(filePath))
			{
				response.ContentType = MimeHelper.MapFileExtensionToMimeType(ZlpPathHelper.GetExtension(filePath));

				// OpenExisting never creates a file; a missing file is answered with a 404 below.
				using (FileStream stream = new FileStream(
					ZlpIOHelper.CreateFileHandle(
						filePath,
						ZetaLongPaths.Native.CreationDisposition.OpenExisting,
						ZetaLongPaths.Native.FileAccess.GenericRead,
						ZetaLongPaths.Native.FileShare.Read,
						false),
					FileAccess.Read))
				{
					response.Status = HttpStatusCode.OK;
					AddNeverCache(response);
					CheckAddHeaders(response, additionalHeaders);

					if (request.Method != "Headers")
					{
						LogCentral.Current.Info("[Web server] Sending file '" + filePath + "'.");
						long bytes = stream.Length;
						response.ContentLength = bytes;
						response.SendHeaders();
						// Streams in 8192-byte chunks so large files are not loaded into memory at
						// once.
						var buffer = new byte[8192];
						var bytesRead = stream.Read(buffer, 0, 8192);
						while (bytesRead > 0)
						{
							response.SendBody(buffer, 0, bytesRead);
							bytesRead = stream.Read(buffer, 0, 8192);
						}
						LogCentral.Current.Info("[Web server] Sent file '" + filePath + "'.");
					}
					else
					{
						response.ContentLength = 0;
						response.SendHeaders();
						LogCentral.Current.Info("[Web server] Not sending.");
					}
				}
			}
			else
			{
				// A null or empty path, or a file that does not exist, reaches the 404 branch.
				Send404(response, filePath);
			}
		}

		protected static byte[] GetBytesWithBom(string text)
		{
			var bytes = Encoding.UTF8.GetBytes(text);
			return bytes;
		}

		protected static void AddNeverCache(IHttpResponse response)
		{
			// A Last-modified a year ahead plus a fresh random ETag on every response keeps the
			// embedded browser from reusing a cached copy.
			response.AddHeader("Last-modified", DateTime.Now.AddYears(1).ToUniversalTime().ToString("r"));
			response.AddHeader("Cache-Control", "max-age=1, s-maxage=1, no-store, no-cache, must-revalidate, post-check=0, pre-check=0");
			response.AddHeader("Pragma", "no-cache");
			response.AddHeader("ETag", string.Format(CultureInfo.InvariantCulture, "\"{0}\"", Guid.NewGuid()));
		}

		#region Helpers

		protected internal static string RemoveUriStart(string[] uriStarts, string uri)
		{
			// Prefixes are stripped in array order, each at most once; for "/texts/5" with ["/",
			// "texts/"], "/" leaves "texts/5", then "texts/" leaves "5".
			return uriStarts.Aggregate(uri, (current, uriStart) => current.StartsWith(uriStart) ? current.Substring(uriStart.Length) : current);
		}

		protected internal static string CleanUriEnd(string uri)
		{
			// Drops the query string; a fragment after '#' is kept.
			int p = uri.IndexOf('?');
			if (p >= 0)
				uri = uri.Substring(0, p);
			return uri;
		}

		#endregion

		#region Získání informací

		/// <summary>
		/// Získá dostupný port IP.
		/// </summary>
		/// <returns>Vrátí číslo portu.</returns>
		private static int getFreePort()
		{
			// Seeding from a new Guid gives different port sequences for instances created within
			// the same clock tick.
			var random = new Random(Guid.NewGuid().GetHashCode());
			for (int runner = 0; runner < 10; runner++)
			{
				// Upper bound is exclusive, so ports range from 9000 to 14999; after 10 taken
				// candidates the method throws.
				int port = random.Next(9000, 15000);
				if (isPortFree(port))
				{
					return port;
				}
			}
			throw new Exception(Properties.Resources.BaseWebServer_getFreePort_Unable_to_acquire_free_port_);
		}

		/// <summary>
		/// Zjistí, zda je portport volný.
		/// </summary>
		/// <param name="port">IP port</param>
		/// <returns>Vrátí logickou hodnotu, zda je <paramref name="port"/> volný.</returns>
		private static bool isPortFree(int port)
		{
			var tcpConnInfoArray = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections();
			// Only active TCP connections are checked, not listeners, so a port that only has a
			// listener still counts as free and Start may fail on it.
			var isPortFree = tcpConnInfoArray.All(information => information.LocalEndPoint.Port != port);
			return isPortFree;
		}

		internal TextInfo GetTextInfoByKey(string key)
		{
			lock (ThisLock)
			{
				return _texts.Find(info => info.Key == key);
			}
		}

		internal LocalFileInfo GetLocalFileInfoByKey(string key)
		{
			lock (ThisLock)
			{
				return _localFiles.Find(info => info.Key == key);
			}
		}

		internal UrlMapInfo GetUrlMapInfoByAbsoluteUrl(string absoluteUrl)
		{
			lock (ThisLock)
			{
				return _urlMaps.Find(info => info.AbsoluteUrl == absoluteUrl);
			}
		}

		/// <summary>
		/// Returns actual text information by hash.
		/// </summary>
		/// <param name="hashCode">Hash of sender of HTML</param>
		/// <returns></returns>
		TextInfo getTextInfoByHash(int hashCode)
		{
			lock (ThisLock)
			{
				return _texts.Find(info => info.SenderHashCode == hashCode);
			}
		}

		/// <summary>
		/// Returns actual text information by hash.
		/// </summary>
		/// <param name="hashCode">Hash of sender of HTML</param>
		/// <returns></returns>
		LocalFileInfo getLocalFileInfoByHash(int hashCode)
		{
			lock (ThisLock)
			{
				return _localFiles.Find(info => info.SenderHashCode == hashCode);
			}
		}
		#endregion

		#region Nastavení informací

		/// <summary>
		/// Nastaví text HTML do katalogu pro web server.
		/// </summary>
		/// <param name="sender">Odesilatel textu.</param>
		/// <param name="html">Text HTML.</param>
		/// <returns>Vrátí plnou adresu URL stránky.</returns>
		public string SetDocumentText(object sender, string html)
		{
			return SetDocumentText(sender, html, null);
		}

		/// <summary>
		/// Nastaví text HTML do katalogu pro web server.
		/// </summary>
		/// <param name="sender">Odesilatel textu.</param>
		/// <param name="html">Text HTML.</param>
		/// <param name="additionalHeaders">Additional headers for response.</param>
		/// <returns>Vrátí plnou adresu URL stránky.</returns>
		public string SetDocumentText(object sender, string html, Dictionary<string, string> additionalHeaders)
		{
			// Entries are keyed by the sender's hash code, so two senders with equal hashes share
			// one entry and one URL.
			var senderHash = sender.GetHashCode();
			var info = getTextInfoByHash(senderHash);
			if (info != null)
			{
				// Existing entries are updated outside the lock; readers may see the new Html
				// before the new headers.
				info.Html = html;
				info.AdditionalHeaders = additionalHeaders;
				var url = RealBaseFullAbsoluteUrl + info.Key;
				return url;
			}

			lock (ThisLock)
			{
				// Text and local-file keys share one counter, so a key is unique across both
				// lists; for example the third registration gets "3".
				var key = (++_counter).ToString(CultureInfo.InvariantCulture);
				info = new TextInfo
				{
					SenderHashCode = senderHash,
					Key = key,
					Html = html,
					AdditionalHeaders = additionalHeaders
				};
				_texts.Add(info);
				var url = RealBaseFullAbsoluteUrl + key;
				return url;
			}
		}

		/// <summary>
		/// Nastaví soubor do katalogu pro web server.
		/// </summary>
		/// <param name="sender">Odesilatel textu.</param>
		/// <param name="localFilePath">Path to local file.</param>
		/// <param name="additionalHeaders">Additional headers for response.</param>
		/// <returns>Vrátí plnou adresu URL stránky.</returns>
		public string SetLocalFile(object sender, string localFilePath, Dictionary<string, string> additionalHeaders = null)
		{
			var senderHash = sender.GetHashCode();
			var info = getLocalFileInfoByHash(senderHash);
			if (info != null)
			{
				info.LocalFilePath = localFilePath;
				info.AdditionalHeaders = additionalHeaders;
				var url = RealBaseLocalFilesFullAbsoluteUrl + info.Key;
				return url;
			}

			lock (ThisLock)
			{
				// Uses the same counter as SetDocumentText, so local-file keys never collide with
				// text keys.
				var key = (++_counter).ToString(CultureInfo.InvariantCulture);
				info = new LocalFileInfo
				{
					SenderHashCode = senderHash,
					Key = key,
					LocalFilePath = localFilePath,
					AdditionalHeaders = additionalHeaders
				};
				_localFiles.Add(info);
				var url = RealBaseLocalFilesFullAbsoluteUrl + key;
				return url;
			}
		}
		#endregion

		#region Odpovědi na požadavek

		/// <summary>
		/// Odpoví na požadavek, který nebyl nalezen.
		/// </summary>
		/// <param name="response">Odpověď.</param>
		/// <param name="filePath">Path of requested file without possible anchor etc.</param>
		/// <param name="additionalInfo">Additional information about this error for debugging purposes.</param>
		/// <param name="additionalHeaders">Additional headers for header response.</param>
		protected static void Send404(IHttpResponse response, string filePath, string additionalInfo = null, Dictionary<string, string> additionalHeaders = null)
		{
			LogCentral.Current.Warn("File '{0}' was not found. Sending 404 to client. {1}", filePath, additionalInfo);
			// The resource template's "{404Item}" and "{AdditionalText}" placeholders are
			// replaced; a null additionalInfo becomes an empty string.
			doSend404(response, Properties.Resources.File404.Replace("{404Item}", filePath).Replace("{AdditionalText}", additionalInfo ?? string.Empty), additionalHeaders);
		}

		private static void doSend404(IHttpResponse response, string text, Dictionary<string, string> additionalHeaders)
		{
			response.ContentType = "text/html";
			response.Status = HttpStatusCode.NotFound;
			AddNeverCache(response);
			CheckAddHeaders(response, additionalHeaders);
			var bytes = GetBytesWithBom(text);
			response.ContentLength = bytes.Length;
			response.SendHeaders();
			response.SendBody(bytes, 0, bytes.Length);
		}

		internal static void CheckAddHeaders(IHttpResponse response, Dictionary<string, string> additionalHeaders)
		{
			if (additionalHeaders != null)
			{
				foreach (KeyValuePair<string, string> additionalHeader in additionalHeaders)
				{
					// Caller headers are added first, then X-UA-Compatible is always appended
					// after them.
					response.AddHeader(additionalHeader.Key, additionalHeader.Value);
				}
			}
			// Kvůli nefunkční podpoře HTML 5 v IE6 a IE7:
			response.AddHeader("X-UA-Compatible", "IE=edge");
		}
		#endregion

		/// <summary>
		/// Clears info about mapping URL addresses to local paths without restarting the web server.
		/// </summary>
		public void ClearUrlMap()
		{
			// Clears the list without taking ThisLock, unlike AddUrlMap and the lookups.
			_urlMaps.Clear();
		}

		/// <summary>
		/// Adds local file path to citations web server.
		/// </summary>
		/// <param name="localFilePath">Local file path to answer by web server.</param>
		/// <param name="absoluteUrl">Absolute URL to answer by web server.</param>
		/// <returns>Full URL how file can be accessed.</returns>
		public string AddUrlMap(string localFilePath, string absoluteUrl)
		{
			lock (ThisLock)
			{
				// Duplicate absolute URLs are allowed; lookups return the first match.
				_urlMaps.Add(new UrlMapInfo { AbsoluteUrl = absoluteUrl, LocalFilePath = localFilePath });
			}
			// The returned URL depends on Port, so it is only valid after Initialize.
			return ZlpPathHelper.CombineVirtual(CoreBaseFullAbsoluteUrl, absoluteUrl);
		}

		string IExternalWebServer.SetDocumentText(object sender, string html)
		{
			return SetDocumentText(sender, html);
		}
	}
}
