namespace SybeNix.Main.UI.Print
{
    /// <summary>
    /// Determines the mode for rendering something as html.
    /// </summary>
    public enum HtmlRenderMode
    {
        /// <summary>
        /// Same html source, rendered for an embedded control, for paper, or for full-screen
        /// presentation.
        /// </summary>
        WindowsFormsDisplay,
        PrintToPaper,
        OnScreenPresentation
    }
}
