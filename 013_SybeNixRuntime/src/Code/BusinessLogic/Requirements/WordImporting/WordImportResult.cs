namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting
{
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;

    public class WordImportResult
    {
        /// <summary>
        /// The document the chapters went into.
        /// </summary>
        public ReqDocument Document { get; set; }

        public int ImportedCount { get; set; }

        public int SkippedCount { get; set; }

        public int ReplacedCount { get; set; }

        public int ImportErrorCount { get; set; }

        /// <summary>
        /// True when a replaced chapter is linked to test cases, which then may need updating.
        /// </summary>
        public bool AreReplacedChaptersInUse { get; set; }
    }
}
