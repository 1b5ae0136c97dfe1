namespace ZetaHtmlEditControl.Code.Configuration
{
    public class HtmlEditControlConfiguration
    {
        public IExternalInformationProvider ExternalInformationProvider { get; set; }

        /// <summary>
        /// Non-breaking spaces, as entity or character, are read back as plain spaces.
        /// </summary>
        public bool ReplaceNonBreakingSpaceOnGet { get; set; }
    }
}
