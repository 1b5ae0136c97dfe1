/*
 * Serves HTTP requests for scaled images, shared resource files and mapped local folders, and
 * passes any other request to the base module. The nested module checks each request path.
 * "/getimage" goes to CheckSendImage, which scales the image into a temporary file. "/_shared"
 * paths resolve under the host's resources folder, and "/_folder" paths resolve through the folder
 * list that MapPath fills. Each resolved path is sent by CheckSendFilePath, or answered with 404
 * when no file exists there. MapPath and resolveFolderUri share _folders under ThisLock, so a
 * folder must be mapped before its URLs resolve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.Helper;


namespace SybeNix.Main.HttpWebServer
{
	public sealed class GeneralPurposeWebServer : BaseWebServer, IInlineImageUrlConverter
	{
		/// <summary>
		/// When a request's User-Agent contains this marker, checkCleanupText strips inline editing
		/// elements from text responses.
		/// </summary>
		private const string FixUserAgentUnique = "72c76c67-7cba-45dd-9039-951c949519e2";

		#region Overriden methods

		/// <summary>
		/// Makes requests pass through MyDerivedModule.Process before reaching the base handling.
		/// </summary>
		protected override HttpModule CreateModule()
		{
			return new MyDerivedModule(this);
		}

		#endregion

		#region Own methods

		/// <summary>
		/// Scales the image to fit within maxWidth by maxHeight, saves it to a temporary file with
		/// the same extension and sends that file. Any failure while loading, scaling, saving or
		/// sending is logged and answered with 404 carrying the exception message.
		/// </summary>
		private static void CheckSendImage(IHttpRequest request, IHttpResponse response, string filePath, int maxWidth, int maxHeight)
		{
			if (filePath.StartsWith("file://"))
			{
				filePath = PathHelper.ConvertFileUrlToFilePath(filePath);
			}

			// The result can be a same-named file found elsewhere, or null. Null fails
			// isPathInsideFolder below, as does a match outside the project folder, and either
			// case gets a 404.
			filePath = locateImage(filePath);

			// Only images inside the current project's folder are served.
			var projectFolderPath = MainHost.Current.CurrentProject?.BaseFolderPathFlat;
			if (!string.IsNullOrEmpty(projectFolderPath) && isPathInsideFolder(projectFolderPath, filePath) && ZlpIOHelper.FileExists(filePath))
			{
				try
				{
					string ext = intelligentGetImageFileExtension(filePath);

					using (var orgImg = ImageHelper.LoadImage(filePath))
					{
						using (var resImg = ImageScaler.ReduceSizeProportionally(orgImg, maxWidth, maxHeight))
						{
							// The temporary file exists only inside this block, so sending must
							// finish before it is disposed.
							using (var tempFile = new ZetaTemporaryFileCreator(ext))
							{
								resImg.Save(tempFile.FilePath);
								CheckSendFilePath(request, response, tempFile.FilePath, allowTextEdit: false, needModifyHtmlBeforeSending: null);
							}
						}
					}
				}
				catch (Exception ex)
				{
					LogCentral.Current.LogInfo("Error sending image '" + filePath + "'.", ex);
					Send404(response, filePath, ex.Message);
				}
			}
			else
			{
				Send404(response, filePath, null);
			}
		}

		/// <summary>
		/// Returns the full path if the file exists. Otherwise it searches the file's directory
		/// recursively for the same name, then the parent directory, and returns the first match or
		/// null. For example, a missing C:\p\img\a.png can resolve to C:\p\img\sub\a.png or to
		/// C:\p\other\a.png.
		/// </summary>
		private static string locateImage(string filePath)
		{
			var file = new ZlpFileInfo(filePath);
			if (file.Exists) { return file.FullName; }

			var files = file.Directory.GetFiles(file.Name, SearchOption.AllDirectories);
			var result = files.FirstOrDefault();
			if (result != null) return result.FullName;

			files = file.Directory.Parent.GetFiles(file.Name, SearchOption.AllDirectories);
			result = files.FirstOrDefault();

			return (result == null) ? null : result.FullName;
		}

		/// <summary>
		/// Trimming dots and adding one gives a single leading dot whether or not the extension
		/// came with one: "pic.JPG" gives ".JPG". A name without an extension gives ".png", so the
		/// temporary file still has an image extension.
		/// </summary>
		private static string intelligentGetImageFileExtension(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException("filePath");
			}

			var extension = ZlpPathHelper.GetExtension(filePath);
			if (string.IsNullOrEmpty(extension))
			{
				return ".png";
			}

			return "." + extension.Trim('.');
		}

		/// <summary>
		/// Sends an existing file with status 200 and no-cache headers, or a 404 otherwise. Text
		/// files under 48 KB with allowTextEdit set are read whole and decoded as UTF-8. They are
		/// then optionally transformed, cleaned up and re-encoded with a BOM. All other files are
		/// streamed in 8 KB blocks.
		/// </summary>
		private static void CheckSendFilePath(IHttpRequest request, IHttpResponse response, string filePath, bool allowTextEdit, NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending, Dictionary<string, string> additionalHeaders = null)
		{
			if (ZlpIOHelper.FileExists(filePath))
			{
				var extensionsPart = ZlpPathHelper.GetExtension(filePath);
				response.ContentType = adjustExtensions(extensionsPart);
				// Any content type containing "text" counts, for example "text/html" or
				// "text/css".
				bool isText = (response.ContentType.IndexOf("text", StringComparison.InvariantCultureIgnoreCase) >= 0);
				bool allowEdit = (allowTextEdit && isText);

				// FileShare.ReadWrite lets the file be read while another handle has it open for
				// writing.
				using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read,
					FileShare.ReadWrite))
				{
					response.Status = HttpStatusCode.OK;
					AddNeverCache(response);
					CheckAddHeaders(response, additionalHeaders);

					// For the method name "Headers", only headers are sent, with a zero content
					// length.
					if (request.Method != "Headers")
					{
						LogCentral.Current.Info("[Web server] Sending file '" + filePath + "'.");

						long fileLength = fileStream.Length;

						// 48 * 1024 = 49152 bytes, so larger text files are streamed unchanged.
						if (allowTextEdit && (allowEdit && fileLength < 48 * 1024))
						{
							var buffer = new byte[fileLength];
							int readedCount = fileStream.Read(buffer, 0, buffer.Length);

							if (readedCount > 0)
							{
								string text = Encoding.UTF8.GetString(buffer, 0, readedCount);
								if (needModifyHtmlBeforeSending != null) { text = needModifyHtmlBeforeSending(text); }

								text = checkCleanupText(request, text);

								var bytes = GetBytesWithBom(text);

								// The length comes from the re-encoded bytes, which can differ
								// from the file length after the text is changed.
								response.ContentLength = bytes.Length;
								response.SendHeaders();
								response.SendBody(bytes, 0, bytes.Length);
							}
						}
						else
						{
							response.ContentLength = fileLength;
							response.SendHeaders();
							const int blocSize = 8*1024;
							var buffer = new byte[blocSize];
							int readedCount = fileStream.Read(buffer, 0, blocSize);
							while (readedCount > 0)
							{
								response.SendBody(buffer, 0, readedCount);
								readedCount = fileStream.Read(buffer, 0, blocSize);
							}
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
				Send404(response, filePath, null);
			}
		}

		/// <summary>
		/// Process routes paths starting with "/getimage" to CheckSendImage, using the path, width
		/// and height parameters.
		/// </summary>
		public string GetImageGetBaseUrl()
		{
			return ZlpPathHelper.CombineVirtual(CoreBaseFullAbsoluteUrl, "getimage");
		}

		/// <summary>
		/// Folders registered through MapPath are served below this base URL.
		/// </summary>
		public string GetFolderGetBaseUrl()
		{
			return ZlpPathHelper.CombineVirtual(CoreBaseFullAbsoluteUrl, "_folder");
		}

		private static string checkCleanupText(IHttpRequest request, string text)
		{
			if (string.IsNullOrEmpty(text)) { return text; }

			// Check issue workaround.
			var userAgent = request.Headers["User-Agent"];
			if (string.IsNullOrEmpty(userAgent) || !userAgent.Contains(FixUserAgentUnique)) { return text; }

			text = PreviewHelper.RemoveInlineEditingElements(text);
			
			return text;
		}

		/// <summary>
		/// Maps an extension to a content type, with or without a leading dot and ignoring case.
		/// ".JPG" gives "image/jpg", "php" gives "text/html", and ".pdf" falls through to
		/// "application/pdf". A null or empty extension is returned unchanged.
		/// </summary>
		private static string adjustExtensions(string extension)
		{
			if (string.IsNullOrEmpty(extension)) { return extension; }

			var lowerExt = extension.TrimStart('.').ToLowerInvariant();

			switch (lowerExt)
			{
				case "html":
				case "htm":
				case "cfm":
				case "cfml":
				case "aspx":
				case "php3":
				case "php4":
				case "php5":
				case "php6":
				case "php":
				case "phtml":
				case "phtm":
				case "shtml":
				case "shtm":
				case "pl":
				case "jsp":
				case "asp":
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
					return "image/" + lowerExt;

				case "swf":
					return "application/x-shockwave-flash";

				default:
					return "application/" + lowerExt;
			}
		}

		/// <summary>
		/// Converts forward slashes to backslashes, combines the result with the base folder, and
		/// returns null when the combined path leaves that folder, for example through ".."
		/// segments.
		/// </summary>
		private static string ResolveUri(string baseFolderPath, string uri)
		{
			var path = uri.Replace('/', '\\');
			var result = ZlpPathHelper.Combine(baseFolderPath, path);
			return isPathInsideFolder(baseFolderPath, result) ? result : null;
		}

		/// <summary>
		/// Compares normalized full paths, ignoring case. With base "C:\res\" trimmed to "C:\res",
		/// the path "C:\res\a.css" is inside, but "C:\resources\a.css" is not, because a separator
		/// must follow the base. An empty base means the current directory.
		/// </summary>
		private static bool isPathInsideFolder(string baseFolderPath, string filePath)
		{
			if (string.IsNullOrEmpty(filePath)) { return false; }

			var baseFull = ZlpPathHelper.GetFullPath(string.IsNullOrEmpty(baseFolderPath) ? "." : baseFolderPath).TrimEnd('\\', '/');
			var fileFull = ZlpPathHelper.GetFullPath(filePath);

			return fileFull.Equals(baseFull, StringComparison.OrdinalIgnoreCase) ||
				fileFull.StartsWith(baseFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}

		#endregion

		#region IInlineImageUrlConverter Members

		/// <summary>
		/// The same folder path, compared ignoring case, reuses its entry. A new folder gets the
		/// current tick count as its id. The count is incremented until no existing BaseUrl
		/// matches, so two folders mapped in the same tick still get distinct URLs.
		/// </summary>
		string IInlineImageUrlConverter.MapPath(string folderPath)
		{
			lock (ThisLock)
			{
				var info = _folders.FirstOrDefault(f => f.FolderPath.EqualsNoCase(folderPath));
				if (info == null)
				{
					long ticks = DateTime.Now.Ticks;
					while (_folders.Any(f => f.BaseUrl == string.Format("/_folder/{0}/", ticks))) { ticks++; }
					info = new FolderInfo
										{
											BaseUrl = string.Format("/_folder/{0}/", ticks),
											BaseUrlWithProtocol = ZlpPathHelper.CombineVirtual(CoreBaseFullAbsoluteUrl, "_folder", ticks.ToString()),
											FolderPath = folderPath
										};

					_folders.Add(info);
				}
				return info.BaseUrlWithProtocol;
			}
		}

		#endregion

		private sealed class MyDerivedModule : MyHttpModule
		{
			private readonly GeneralPurposeWebServer _owner;

			public MyDerivedModule(GeneralPurposeWebServer owner)
				: base(owner)
			{
				_owner = owner;
			}

			/// <summary>
			/// Returns true for each handled prefix. The "/getimage" check is case-sensitive, while
			/// the other prefixes ignore case.
			/// </summary>
			public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
			{
				string uri = request.Uri.AbsolutePath;

				if (uri.StartsWith("/getimage"))
				{
					string path = request.Param["path"].Value;
					int maxWidth = ConvertHelper.ToInt32(request.Param["width"].Value);
					int maxHeight = ConvertHelper.ToInt32(request.Param["height"].Value);

					CheckSendImage(request, response, path, maxWidth, maxHeight);

					return true;
				}

				if (uri.StartsWithNoCase("/_shared"))
				{
					var filePath = ResolveUri(MainHost.Current.ResourcesFolder.FullName, CleanUriEnd(RemoveUriStart(new[] { "/_shared" }, uri)));

					CheckSendFilePath(request, response, filePath, allowTextEdit: false, needModifyHtmlBeforeSending: null);

					return true;
				}

				if (uri.StartsWithNoCase("../_shared"))
				{
					var filePath = ResolveUri(MainHost.Current.ResourcesFolder.FullName, CleanUriEnd(RemoveUriStart(new[] { "../_shared" }, uri)));

					CheckSendFilePath(request, response, filePath, allowTextEdit: false, needModifyHtmlBeforeSending: null);

					return true;
				}

				if (uri.StartsWithNoCase("/_folder"))
				{
					var filePath = resolveFolderUri(CleanUriEnd(uri));

					CheckSendFilePath(request, response, filePath, allowTextEdit: false, needModifyHtmlBeforeSending: null);

					return true;
				}

				return base.Process(request, response, session);
			}

			/// <summary>
			/// Picks the first mapped folder whose BaseUrl prefixes the uri, strips that prefix,
			/// and combines the rest with the folder path. With BaseUrl "/_folder/123/" and
			/// FolderPath "C:\docs", the uri "/_folder/123/img/a.png" becomes "C:\docs" plus
			/// "img/a.png". The result is null when no folder matches or the result leaves the
			/// folder.
			/// </summary>
			private string resolveFolderUri(string uri)
			{
				lock (_owner.ThisLock)
				{
					var folder = _owner._folders.FirstOrDefault(f => uri.StartsWithNoCase(f.BaseUrl));

					var nonPattedPath = folder?.FolderPath.Trim('/');

					if (nonPattedPath == null) { return null; }

					var patchPath = uri.Substring(folder.BaseUrl.Trim().Length);

					var result = ZlpPathHelper.Combine(nonPattedPath, patchPath);

					return isPathInsideFolder(nonPattedPath, result) ? result : null;
				}
			}
		}

		private sealed class FolderInfo
		{
			public string FolderPath { get; set; }
			public string BaseUrl { get; set; }
			public string BaseUrlWithProtocol { get; set; }
		}
		/// <summary>
		/// Folder mappings added by MapPath and read by resolveFolderUri, always while holding
		/// ThisLock.
		/// </summary>
		private readonly List<FolderInfo> _folders = new List<FolderInfo>();

		/// <summary>
		/// Optional transform applied to the decoded text before checkCleanupText in
		/// CheckSendFilePath.
		/// </summary>
		private delegate string NeedModifyHtmlBeforeSending(string html);
	}
}
