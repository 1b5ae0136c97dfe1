namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    /// <summary>
    /// A variant's description texts: a variant without its own text shows and keeps the
    /// primary variant's text.
    /// </summary>
    public static class TestCaseVariantController
    {
        /// <summary>
        /// The text to show for a variant. For a non-primary variant (ignoreIsPrimary) with no
        /// own text, the primary variant's text, and didUseFallback says so.
        /// </summary>
        public static string GetTextIntelligent(string variantText, string primaryText, bool ignoreIsPrimary, out bool didUseFallback)
        {
            didUseFallback = ignoreIsPrimary && string.IsNullOrEmpty(variantText) && !string.IsNullOrEmpty(primaryText);
            return didUseFallback ? primaryText : variantText;
        }

        /// <summary>
        /// The text to store for a variant: nothing where the edited text is still the primary
        /// variant's text (primaryText null for the primary variant itself), so it keeps following it.
        /// </summary>
        public static string SetTextIntelligent(string editedText, string primaryText)
        {
            return primaryText != null && editedText == primaryText ? null : editedText;
        }
    }
}
