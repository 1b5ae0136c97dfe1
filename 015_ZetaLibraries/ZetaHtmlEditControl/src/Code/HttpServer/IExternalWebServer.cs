namespace ZetaHtmlEditControl.Code.HttpServer
{
    /// <summary>
    /// A local web server of the host that serves HTML under a URL.
    /// </summary>
    public interface IExternalWebServer
    {
        /// <summary>
        /// Serves the HTML for the sender and returns the URL it is served under.
        /// </summary>
        string SetDocumentText(object sender, string html);
    }
}
