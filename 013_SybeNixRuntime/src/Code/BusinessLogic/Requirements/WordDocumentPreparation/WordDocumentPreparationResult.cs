namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation
{
    public class WordDocumentPreparationResult
    {
        /// <summary>
        /// The paragraphs that were made headings.
        /// </summary>
        public int ProcessedItemCount { get; set; }
    }
}
