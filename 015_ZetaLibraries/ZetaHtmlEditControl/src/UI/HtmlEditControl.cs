using System;
using System.Linq;
using ZetaHtmlEditControl.Code.Configuration;
using ZetaHtmlEditControl.UI.EditControlBases;

namespace ZetaHtmlEditControl.UI
{
    /// <summary>
    /// Edits one HTML document. Images in the external images folder are kept in the stored text
    /// under a placeholder URL, and shown while editing under the folder's file URL.
    /// </summary>
    public class HtmlEditControl : ExtendedWebBrowser
    {
        public const string ImagesFolderPathPlaceHolder = "http://pseudo-image-folder-path";

        public HtmlEditControlConfiguration Configuration { get; private set; } = new HtmlEditControlConfiguration();

        public void Configure(HtmlEditControlConfiguration configuration)
        {
            Configuration = configuration ?? new HtmlEditControlConfiguration();
            var provider = Configuration.ExternalInformationProvider;
            if (provider?.Font != null)
            {
                Font = provider.Font;
            }
            if (provider?.ForeColor != null)
            {
                ForeColor = provider.ForeColor.Value;
            }
        }

        public void SetDocumentText(string text, string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
        {
            text = text ?? string.Empty;
            if (useImagesFolderPathPlaceHolder && !string.IsNullOrEmpty(externalImagesFolderPath))
            {
                text = text.Replace(ImagesFolderPathPlaceHolder, folderUrl(externalImagesFolderPath));
            }
            DocumentText = text;
        }

        public string GetDocumentText(string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
        {
            var text = DocumentText;
            if (Configuration.ReplaceNonBreakingSpaceOnGet)
            {
                text = text.Replace("&nbsp;", " ").Replace("&#160;", " ").Replace('\u00A0', ' ');
            }
            if (useImagesFolderPathPlaceHolder && !string.IsNullOrEmpty(externalImagesFolderPath))
            {
                text = text.Replace(folderUrl(externalImagesFolderPath), ImagesFolderPathPlaceHolder);
            }
            return text;
        }

        /// <summary>
        /// Puts the tags around the selection, which stays selected inside them.
        /// </summary>
        public void WrapSelection(string openingTag, string closingTag)
        {
            var start = SelectionStart;
            var selected = SelectedText;
            SelectedText = openingTag + selected + closingTag;
            Select(start + openingTag.Length, selected.Length);
            Focus();
        }

        /// <summary>
        /// Turns the selected lines into the items of a list.
        /// </summary>
        public void MakeList(bool numbered)
        {
            var tag = numbered ? "ol" : "ul";
            var items = SelectedText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                .Select(line => "<li>" + line + "</li>");
            SelectedText = "<" + tag + ">" + Environment.NewLine + string.Join(Environment.NewLine, items) +
                           Environment.NewLine + "</" + tag + ">";
            Focus();
        }

        /// <summary>
        /// Inserts the HTML at the caret, in place of any selection, placeholders expanded.
        /// </summary>
        public void InsertHtml(string html)
        {
            var provider = Configuration.ExternalInformationProvider;
            SelectedText = provider == null ? html : provider.ExpandPlaceholders(html);
            Focus();
        }

        private static string folderUrl(string folderPath)
        {
            return new Uri(folderPath.TrimEnd('/', '\\')).AbsoluteUri;
        }
    }
}
