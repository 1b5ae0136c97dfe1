namespace SybeNix.Runtime.Code.Helper
{
    /// <summary>
    /// How SybeNixHtmlHelper.GetHtmlExcerpt cuts the body out of an HTML text.
    /// </summary>
    public enum HtmlExcerptOptions
    {
        /// <summary>
        /// The body's elements only, without the document around them, scripts and styles.
        /// </summary>
        BareItems,

        /// <summary>
        /// As BareItems, on one line, with a tag left open at the end cut off.
        /// </summary>
        TrimLineFeedsRepairBrokenTags
    }
}
