using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZetaHtmlEditControl.Code.HttpServer;

namespace ZetaHtmlEditControl.UI.EditControlBases
{
    /// <summary>
    /// The editing surface: the document's HTML as text the user edits, shown rendered in the
    /// system browser through the host's web server.
    /// </summary>
    public class ExtendedWebBrowser : TextBox
    {
        public static IExternalWebServer ExternalWebServer { get; set; }

        public ExtendedWebBrowser()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            MaxLength = int.MaxValue;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public string DocumentText
        {
            get { return Text; }
            set { Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Opens the document in the system browser: served by the host's web server where one is
        /// set, else from a temporary file.
        /// </summary>
        public void ShowPreview()
        {
            string location;
            if (ExternalWebServer != null)
            {
                location = ExternalWebServer.SetDocumentText(this, DocumentText);
            }
            else
            {
                location = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N") + ".html");
                File.WriteAllText(location, DocumentText, Encoding.UTF8);
            }
            Process.Start(location);
        }
    }
}
