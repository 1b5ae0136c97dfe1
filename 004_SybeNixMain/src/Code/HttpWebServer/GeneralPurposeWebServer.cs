/*
 * Serves project files and scaled images for a web server whose request handling goes through the
 * nested module that CreateModule returns. That module sends paths starting with "/getimage" to
 * CheckSendImage and passes everything else to the base module. CheckSendImage takes a path or
 * file URL, accepts only files under the current project's folder, and scales the image into a
 * temporary file. It then sends that file through CheckSendFilePath. CheckSendFilePath picks a
 * content type from the file extension, may rewrite small text files before sending them, and
 * streams other files in 8 KB chunks. Missing files and errors get a 404.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using System.IO;
using System.Net;
using System.Text;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using ZetaLongPaths;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.Code.HttpWebServer
{
	/// <summary>
	/// Der ist spezialisierte Webserver.
	/// </summary>
	public sealed class GeneralPurposeWebServer : BaseWebServer
	{
		// Known issue / Help for MS Office 2007 (Word, Excel, Outlook):
		//   If a specified URL is unknown, the MS Office application creates one with a unique 32-char name.
		//   To get this work we fix the user agent for this name. 
		//   This is known until: MS Office 2007
		public const string FixUserAgentUnique = "72c76c67-7cba-45dd-9039-951c949519e2";

		protected override HttpModule CreateModule()
		{
			return new MyDerivedModule(this);
		}

		#region sending file and image

		internal static void CheckSendImage(IHttpRequest request, IHttpResponse response, string filePath, int maxWidth, int maxHeight)
		{
			if (filePath.StartsWith("file://"))
            {
				filePath = PathHelper.ConvertFileUrlToFilePath(filePath);
			}
			
			// Only images inside the current project's folder are served.
			var projectFolderPath = Runtime.Code.AppHost.Host.Current.CurrentProject?.BaseFolderPathFlat;
			// Both paths are made absolute and compared without regard to case. The folder's
			// trailing separators are trimmed and exactly one is added, so a folder "C:\Proj" does
			// not accept "C:\Proj2\a.png". With no project loaded, or an empty folder path, every
			// image request gets a 404.
			if (!string.IsNullOrEmpty(projectFolderPath) &&
				ZlpPathHelper.GetFullPath(filePath).StartsWith(ZlpPathHelper.GetFullPath(projectFolderPath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) &&
				ZlpIOHelper.FileExists(filePath))
			{
				try
				{
					// The temporary file keeps the source file's extension, or ".png" when there
					// is none.
					var imgExtension = intelligentGetImageFileExtension(filePath);

                    using (Image img = ImageHelper.LoadImage(filePath))
                    {
                        using (Image minimizedBitmap = ImageScaler.ReduceSizeProportionally(img, maxWidth, maxHeight))
                        {
                            // The temporary file exists only inside this block, so the whole
                            // response is sent before it is disposed. Passing false sends the
                            // image bytes unchanged.
                            using (var tmpFile = new ZetaTemporaryFileCreator(imgExtension))
                            {
                                minimizedBitmap.Save(tmpFile.FilePath);
                                CheckSendFilePath(request, response, tmpFile.FilePath, false, null);
                            }
                        }
                    }
				}
				catch (Exception ex)
				{
					// Any exception from loading, scaling, saving or sending is logged. The client
					// then gets a 404 carrying the exception message.
					LogCentral.Current.LogInfo(string.Format("Error sending image '{0}'.", filePath), ex);
					Send404(response, filePath, ex.Message);
				}
			}
			else
			{
				Send404(response, filePath);
			}
		}

		/// <summary>
		/// Returns the extension with exactly one leading dot whether or not GetExtension includes
		/// one, so "a.JPG" gives ".JPG". A null or empty path throws.
		/// </summary>
		static string intelligentGetImageFileExtension(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException("filePath");
			}

			var ext = ZlpPathHelper.GetExtension(filePath);
			if (string.IsNullOrEmpty(ext))
			{
				return ".png";
			}
			
            return "." + ext.Trim('.');
		}

		internal delegate string NeedModifyHtmlBeforeSending(string html);

		internal static void CheckSendFilePath(IHttpRequest request, IHttpResponse response, string filePath, bool allowTextEdit, NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending)
		{
            if (ZlpIOHelper.FileExists(filePath))
			{
				var extensionNotTrimmed = ZlpPathHelper.GetExtension(filePath);
				response.ContentType = adjustExtensions(extensionNotTrimmed);
				// Text handling needs both the flag and a content type containing "text", such as
				// "text/html", "text/css" or "text/javascript".
				var isTextAllowed = allowTextEdit && response.ContentType.IndexOf("text", StringComparison.InvariantCultureIgnoreCase) >= 0;

				using (var input = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					response.Status = System.Net.HttpStatusCode.OK;

					AddNeverCache(response);

					// The method is compared to "Headers" exactly and with case. Any other method
					// gets a body.
					if (request.Method != "Headers")
					{
						Trace.WriteLine(string.Format("[Web server] Sending file '{0}'.", filePath));
						var inputLength = input.Length;

						// Only text files under 49152 bytes (48 KB) are read whole into memory so
						// they can be rewritten. Larger files fall through to plain streaming.
						if (allowTextEdit && isTextAllowed && inputLength < 49152)
						{
							var readBufferX = new byte[inputLength];
							var bytesX = input.Read(readBufferX, 0, readBufferX.Length);
							if (bytesX > 0)
							{
								var text = Encoding.UTF8.GetString(readBufferX, 0, bytesX);
								if (needModifyHtmlBeforeSending != null)
								{
									// for removing unwanted paragraphs
									text = needModifyHtmlBeforeSending(text);
								}
								// The callback runs first, then the user-agent cleanup, so the
								// cleanup sees the callback's output.
								text = checkCleanupText(request, text);
								var buffer = GetBytesWithBom(text);
								// Content-Length comes from the re-encoded buffer, not the file
								// size, because the rewrite and re-encoding can change the byte
								// count.
								response.ContentLength = buffer.Length;
								response.SendHeaders();
								response.SendBody(buffer, 0, buffer.Length);
							}
						}
						else
						{
							// Here the header length is the file's size, set before any bytes are
							// sent. The loop ends when Read returns 0.
							response.ContentLength = inputLength;
							response.SendHeaders();
							var readBuffer = new byte[8192];
							var bytes = input.Read(readBuffer, 0, 8192);
							while (bytes > 0)
							{
								response.SendBody(readBuffer, 0, bytes);
								bytes = input.Read(readBuffer, 0, 8192);
							}
						}

						Trace.WriteLine(string.Format("[Web server] Sent file '{0}'.", filePath));
					}
					else
					{
						// Headers only, with a declared length of 0.
						response.ContentLength = 0;
						response.SendHeaders();
						Trace.WriteLine("[Web server] Not sending.");
					}
				}
			}
			else
			{
				Send404(response, filePath);
			}
		}

		public string GetImageGetBaseUrl()
		{
			// Builds the URL that MyDerivedModule.Process matches by its "/getimage" prefix.
			return PathHelper.CombineVirtual(CoreBaseUrl, "getimage");
		}

		static string checkCleanupText(IHttpRequest request, string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			var userAgent = request.Headers["User-Agent"];
			// Inline-editing elements are removed only for clients whose User-Agent contains
			// FixUserAgentUnique.
			if (string.IsNullOrEmpty(userAgent) || !userAgent.Contains(FixUserAgentUnique))
			{
				return text;
			}
			
			return PreviewHelper.RemoveInlineEditingElements(text);
		}

        /// <summary>
        /// Maps an extension to a content type, ignoring case and a leading dot. For example ".PHP"
        /// gives "text/html", "jpeg" gives "image/jpeg", and any unlisted ".pdf" gives
        /// "application/pdf". An empty or null input is returned as it is.
        /// </summary>
        static string adjustExtensions(string extension)
		{
			if (string.IsNullOrEmpty(extension))
			{
				return extension;
			}

			var ext = extension.TrimStart('.').ToLowerInvariant();
			switch (ext)
			{
				case "html":
				case "php":
				case "asp":
				case "htm":
				case "cfm":
				case "cfml":
				case "aspx":
				case "php3":
				case "php4":
				case "php5":
				case "php6":
				case "phtml":
				case "phtm":
				case "shtml":
				case "shtm":
				case "pl":
				case "jsp":
				case "cgi":
					return "text/html";

				case "css":
					return "text/css";
				case "js":
					return "text/javascript";

				case "png":
				case "gif":
				case "jpg":
				case "jpeg":
				case "bmp":
					return "image/" + ext;

				case "swf":
					return "application/x-shockwave-flash";
				
				default:
					return "application/" + ext;
			}
		}

		internal static string ResolveUri(string baseFolderPath, string uri)
		{
			// Forward slashes become backslashes before combining, so "img/a.png" joins as
			// "img\a.png".
			return PathHelper.Combine(baseFolderPath, uri.Replace('/', '\\'));
		}

		#endregion

		class MyDerivedModule : MyModule
		{
			readonly GeneralPurposeWebServer _owner;

			public MyDerivedModule(GeneralPurposeWebServer owner) : base(owner)
			{
				_owner = owner;
			}

			public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
			{
				var uri = request.Uri.AbsolutePath;

				// Prefix match on the absolute path. Returning true marks the request as handled,
				// so the base module never sees it.
				if (uri.StartsWith("/getimage"))
				{
					var path = request.Param["path"].Value;
					var maxWidth = ConvertHelper.ToInt32(request.Param["width"].Value);
					var maxHeight = ConvertHelper.ToInt32(request.Param["height"].Value);
					CheckSendImage(request, response, path, maxWidth, maxHeight);

					return true;
				}

				return base.Process(request, response, session);
			}
		}
	}
}
