/*
 * Receives extended web browser events: navigating, which returns how routing proceeds, selection
 * change, UI update, and document and navigation completion, each completion with a count.
 */
using System.Windows.Forms;
using mshtml;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    public interface IExtendedWebBrowserEventSink
    {
        EventHandled OnNavigating(ExtendedWebBrowserControl sender, WebBrowserNavigatingEventArgs e);
        void OnSelectionChange(ExtendedWebBrowserControl source, IHTMLEventObj evt);
        void OnUpdateUI(ExtendedWebBrowserControl source);
        void OnDocumentComplete(ExtendedWebBrowserControl source, int count);
        void OnNavigateComplete(ExtendedWebBrowserControl source, int count);
    }
}
