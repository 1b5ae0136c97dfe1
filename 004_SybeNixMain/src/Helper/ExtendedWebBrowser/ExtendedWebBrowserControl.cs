using System;
using System.IO;
using System.Windows.Forms;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// The program's web browser. Links to "http://app/Command?key=value" are not followed but
    /// raised as StaticAppCommand, so that a page can call the program's commands.
    /// </summary>
    public class ExtendedWebBrowserControl : WebBrowser
    {
        private const string AppCommandHost = "app";

        public static event AppCommandEventHandler StaticAppCommand;

        public event EventHandler NeedUpdateUI;

        /// <summary>
        /// Whether the browser's own printing (Ctrl+P) may be used.
        /// </summary>
        public bool AllowPrint { get; set; } = true;

        public void UpdateUI() => NeedUpdateUI?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Shows the file, or a blank page when there is no such file.
        /// </summary>
        public void SafeNavigateToFile(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                Navigate(new Uri(Path.GetFullPath(filePath)));
            }
            else
            {
                SafeNavigateToBlankPage();
            }
        }

        public void SafeNavigateToBlankPage() => Navigate("about:blank");

        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            if (e.Url != null && e.Url.Scheme == Uri.UriSchemeHttp &&
                string.Equals(e.Url.Host, AppCommandHost, StringComparison.OrdinalIgnoreCase))
            {
                e.Cancel = true;
                StaticAppCommand?.Invoke(this, new AppCommandEventArgs(e.Url));
                return;
            }
            base.OnNavigating(e);
        }

        protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
        {
            base.OnNavigated(e);
            UpdateUI();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return (!AllowPrint && keyData == (Keys.Control | Keys.P)) || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
