namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting
{
    /// <summary>
    /// What the Word import does with a chapter whose title a chapter at the same place already has.
    /// </summary>
    public enum ExistingChapterHandling
    {
        /// <summary>
        /// The chapter is imported beside the existing one.
        /// </summary>
        IgnoreExisting,

        /// <summary>
        /// The existing chapter takes the imported text.
        /// </summary>
        OverwriteExisting,

        /// <summary>
        /// The existing chapter stays as it is.
        /// </summary>
        SkipExisting
    }
}
