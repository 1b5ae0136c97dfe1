using System.Windows.Forms;
using mshtml;
using System.Windows.Forms.Design;

namespace SybeNix.Main.UI.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// Interface for notification of web browser events. One can register 
    /// specific event handlers for different subscriptions.
    /// </summary>
    public interface IExtendedWebBrowserEventSink
    {
        /// <summary>
        /// Called, if the current web browser control wants to navigate (eg due to user interaction).
        /// </summary>
        EventHandled OnNavigating(ExtendedWebBrowserControl sender, WebBrowserNavigatingEventArgs e);
        
        /// <summary>
        /// Tells, if the selection within the displayed html has changed.
        /// </summary>
        void OnSelectionChange(ExtendedWebBrowserControl source, IHTMLEventObj evt);
        
        /// <summary>
        /// Tells, if the UI update routine of the web browser
        /// control must be called.
        /// </summary>
        void OnUpdateUI(ExtendedWebBrowserControl source);

        /// <summary>
        /// Tells, if the current page has completed its loading.
        /// </summary>
        void OnDocumentComplete(ExtendedWebBrowserControl source, int count);

        /// <summary>
        /// Tells, if the current page has completed its navigation.
        /// </summary>
        void OnNavigateComplete(ExtendedWebBrowserControl source, int count);
    }
}
