namespace ZetaColorEditor.Runtime
{
    /// <summary>
    /// The sources the editor asks, in order, for the name it shows for a colour.
    /// </summary>
    public enum ColorLookupElement
    {
        ColorSchemes,
        KnownColors,
        HtmlCode
    }
}
