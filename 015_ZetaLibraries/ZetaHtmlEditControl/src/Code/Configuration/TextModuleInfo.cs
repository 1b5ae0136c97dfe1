namespace ZetaHtmlEditControl.Code.Configuration
{
    /// <summary>
    /// A named piece of HTML the user can insert from the toolbar.
    /// </summary>
    public class TextModuleInfo
    {
        public string Name { get; set; }
        public string Html { get; set; }
    }
}
