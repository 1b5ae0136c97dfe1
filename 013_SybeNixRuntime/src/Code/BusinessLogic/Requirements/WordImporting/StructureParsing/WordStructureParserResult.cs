namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing
{
    using System.Collections.Generic;

    public class WordStructureParserResult
    {
        /// <summary>
        /// The top-level headings, each holding the ones below it.
        /// </summary>
        public List<WordStructureItem> ItemsTree { get; } = new List<WordStructureItem>();

        /// <summary>
        /// All headings in document order.
        /// </summary>
        public List<WordStructureItem> Items { get; } = new List<WordStructureItem>();
    }
}
