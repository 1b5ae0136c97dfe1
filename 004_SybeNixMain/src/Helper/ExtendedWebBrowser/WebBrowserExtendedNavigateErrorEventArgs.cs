/*
 * Defines two event-data types. One parses an app-style URL into a command name and URL-decoded
 * query parameters. The other is cancelable event data for a failed navigation, carrying the URL,
 * status code and context.
 */
using System;
using System.ComponentModel;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
	public class AppCommandEventArgs : EventArgs
	{
		public AppCommandEventArgs(Uri url)
		{
			Url = url;
			CommandName = url.LocalPath.Trim('/');
			CommandParameters = new System.Collections.Generic.Dictionary<string, string>();
			// Empty segments from repeated '&' are skipped, and a later duplicate key overwrites
			// an earlier one. Keys are never decoded.
			foreach (var item in url.Query.Trim('?', '&').Split('&'))
			{
				if (!string.IsNullOrEmpty(item))
				{
					if (item.Contains("="))
					{
						var tmp = item.Split(new[] { '=' }, StringSplitOptions.None);
						// Exactly one '=' yields a key and a decoded value. With more, as in
						// "a=b=c", the value becomes the decoded key "a".
						if (tmp.Length == 2)
						{
							CommandParameters[tmp[0]] = System.Web.HttpUtility.UrlDecode(tmp[1]);
						}
						else
						{
							CommandParameters[tmp[0]] = System.Web.HttpUtility.UrlDecode(tmp[0]);
						}
					}
					else
					{
						// A bare flag maps to its own decoded text, so "x" yields the entry x → x.
						CommandParameters[item] = System.Web.HttpUtility.UrlDecode(item);
					}
				}
			}
		}

		public string CommandName { get; private set; }
		public System.Collections.Generic.Dictionary<string, string> CommandParameters { get; private set; }
		public Uri Url { get; private set; }

		public static AppCommandEventArgs Create(string command, params string[] parameters)
		{
			// Parameters are joined as given, without encoding, so each should already be
			// URL-encoded "key=value" text.
			return new AppCommandEventArgs(new Uri(string.Format("http://app/{0}?{1}", command, string.Join("&", parameters))));
		}
	}

	public class BrowserExtendedNavigateErrorEventArgs : CancelEventArgs
	{
		private readonly UrlContexts _navigationContext;
		private readonly NavigateErrorStatusCode _statusCode;
		private readonly Uri _url;

		public BrowserExtendedNavigateErrorEventArgs(object automation, Uri url, NavigateErrorStatusCode statusCode, UrlContexts navigationContext)
		{
			_url = url;
			_statusCode = statusCode;
			_navigationContext = navigationContext;
			AutomationObject = automation;
		}

		public Uri Url
		{
			get { return _url; }
		}

		public UrlContexts NavigationContext
		{
			get { return _navigationContext; }
		}

		public object AutomationObject { get; set; }

		public NavigateErrorStatusCode StatusCode
		{
			get { return _statusCode; }
		}
	}
}
