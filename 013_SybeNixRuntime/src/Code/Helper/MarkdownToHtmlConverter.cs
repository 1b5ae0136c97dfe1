namespace SybeNix.Runtime.Code.Helper
{
    using Markdig;

    /// <summary>
    /// Turns the Markdown of fields that allow it into the HTML the program stores and shows.
    /// </summary>
    public static class MarkdownToHtmlConverter
    {
        public static string Convert(string markdown)
        {
            return string.IsNullOrEmpty(markdown) ? string.Empty : Markdown.ToHtml(markdown).Trim();
        }
    }
}
