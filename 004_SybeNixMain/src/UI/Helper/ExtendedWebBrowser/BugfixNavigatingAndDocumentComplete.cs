/*
 * Defines event data for a web browser wrapper: parsed app: command links, and cancellable
 * navigation and navigation-error notices. AppCommandEventArgs takes a command name from the URI's
 * local path and URL-decodes its query into a dictionary of parameters. Create builds such a URI
 * from a command and raw "key=value" strings. The two navigation classes hold the target URL, the
 * navigation context and a settable automation object, and inherit a Cancel flag from
 * CancelEventArgs for handlers to set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;

namespace SybeNix.Main.UI.Helper.ExtendedWebBrowser
{
	public class AppCommandEventArgs : System.EventArgs
	{
		public AppCommandEventArgs(Uri url)
		{
			Url = url;
			CommandName = url.LocalPath;
			CommandParameters = new Dictionary<string, string>();

			// Leading and trailing '?' and '&' are stripped, so "?a=1&" becomes "a=1"; empty
			// pieces from "&&" are skipped below.
			var query = url.Query.Trim(new[] { '?', '&' });
			var keyValuePairs = query.Split(new[] { '&' });
			foreach (var kv in keyValuePairs)
			{
				if (!string.IsNullOrEmpty(kv))
				{
					if (kv.Contains("="))
					{
						// Empty pieces are kept, so "a=" yields "a" with an empty value, and "a=b=c"
						// has three parts and takes the else branch.
						string[] parts = kv.Split(new[] { '=' }, StringSplitOptions.None);
						if (parts.Length == 2)
						{
							CommandParameters[parts[0]] = HttpUtility.UrlDecode(parts[1]);
						}
						else
						{
							// With more than two parts, the key maps to its own decoded text, so
							// "a=b=c" stores a as "a".
							CommandParameters[parts[0]] = HttpUtility.UrlDecode(parts[0]);
						}
					}
					else
					{
						// A bare flag such as "debug" is stored with itself as its value; a
						// repeated key keeps its last value.
						CommandParameters[kv] = HttpUtility.UrlDecode(kv);
					}
				}
			}
		}

		public string CommandName { get; private set; }
		public Dictionary<string, string> CommandParameters { get; private set; }
		public Uri Url { get; private set; }

		public static AppCommandEventArgs Create(string command, params string[] parameters)
		{
			// Parameters are joined without encoding, so Create("open", "id=5", "x=1") gives
			// app:open?id=5&x=1.
			return new AppCommandEventArgs(new Uri(string.Format("app:{0}?{1}", command, string.Join("&", parameters))));
		}
	}

    public class BrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        private readonly string _frame;
        private readonly UrlContexts _navigationContext;
        private readonly Uri _url;

        public BrowserExtendedNavigatingEventArgs(object automation, Uri url, string frame, UrlContexts navigationContext)
        {
            _url = url;
            _frame = frame;
            _navigationContext = navigationContext;
            AutomationObject = automation;
        }

        public Uri Url
        {
            get { return _url; }
        }

        public string Frame
        {
            get { return _frame; }
        }

        public UrlContexts NavigationContext
        {
            get { return _navigationContext; }
        }

        public object AutomationObject { get; set; }
    }

    public class BrowserExtendedNavigateErrorEventArgs : CancelEventArgs
    {
        private readonly UrlContexts _navigationContext;
        private readonly NavigateErrorStatusCode _statusCode;
        private readonly Uri _url;

        public BrowserExtendedNavigateErrorEventArgs(object automation, Uri url, NavigateErrorStatusCode statusCode,
                                                     UrlContexts navigationContext)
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
