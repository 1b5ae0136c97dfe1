/*
 * Base router for the web server. /texts/<key> sends stored HTML and /localfiles/<key> sends a
 * stored local file, both looked up on the owning server. /favicon.ico is declined and any other
 * path throws. MyDerivedModule checks its own routes first and falls back here.
 */
using System;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using SybeNix.Main.Properties;


namespace SybeNix.Main.HttpWebServer
{
	public class MyHttpModule : HttpModule
	{
		private readonly BaseWebServer _owner;

		/// <summary>Initializes a new instance of the <see cref="MyHttpModule"/> class.</summary>
		/// <param name="owner">Owner web server.</param>
		public MyHttpModule(BaseWebServer owner)
		{
			_owner = owner;
		}

		public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
		{
			string uri = request.Uri.AbsolutePath;

			if (uri.StartsWith("/texts"))
			{
				var info = _owner.GetTextInfoByKey(BaseWebServer.CleanUriEnd(BaseWebServer.RemoveUriStart(new[] { "/texts/" }, uri)));

				// An unknown key returns false, reporting the request as not handled by this
				// module.
				if (info == null) { return false; }

				BaseWebServer.checkSendText(request, response, info.Html, null);

				return true;
			}

			if (uri.StartsWith("/localfiles"))
			{
				var info = _owner.GetLocalFileInfoByKey(BaseWebServer.CleanUriEnd(BaseWebServer.RemoveUriStart(new[] { "/localfiles/" }, uri)));

				if (info == null) { return false; }

				BaseWebServer.CheckSendFilePath(request, response, info.LocalFilePath, null);

				return true;
			}

			if (uri.StartsWith("/favicon.ico")) { return false; }

			// Reaching this point means no route matched, so the path is reported in the exception
			// message.
			throw new Exception(string.Format(Resources.MyModule_Process_UnexpectedPath, uri));
		}
	}
}
