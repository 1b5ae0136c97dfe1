/*
 * Holds the details of a pending navigation (target URL, frame name and URL context) as cancelable
 * event data. The URL, frame and context are fixed at construction, while the automation object
 * can be replaced later.
 */
using System;
using System.ComponentModel;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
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
}
