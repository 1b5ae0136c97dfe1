namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;

    /// <summary>
    /// What to import from a Word document and where to: below the chapter when one is given,
    /// else into the document, else into a new document in the folder (or at the root).
    /// </summary>
    public class WordImportInformation
    {
        public int ReqFolderID { get; set; }

        public int ReqDocumentID { get; set; }

        public int ReqChapterID { get; set; }

        public string WordDocumentFilePath { get; set; }

        public string ChapterNamePrefix { get; set; }

        public string ChapterNameSuffix { get; set; }

        public ExistingChapterHandling ExistingChapterHandling { get; set; }

        /// <summary>
        /// The review state the imported chapters get; null leaves them unreviewed.
        /// </summary>
        public ReviewItemState? InitialReviewState { get; set; }

        /// <summary>
        /// The headings to import, by their Unique values.
        /// </summary>
        public List<int> ChapterHeadlineUniquesToImport { get; } = new List<int>();
    }
}
