namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// Which editor the project's multi-line texts (descriptions, steps, results) are written in.
    /// </summary>
    public enum TextEditorMode
    {
        HTML,
        RichText,
        Markdown
    }
}
