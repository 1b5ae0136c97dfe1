namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing
{
    using System.Collections.Generic;

    /// <summary>
    /// A heading of a Word document with the text up to the next heading and the headings below it.
    /// </summary>
    public class WordStructureItem
    {
        public string Name { get; set; }

        /// <summary>
        /// The heading level, 1 for the top level.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// The position of the heading's paragraph in the document, which tells it apart when the
        /// same document is read again.
        /// </summary>
        public int Unique { get; set; }

        /// <summary>
        /// The paragraphs between this heading and the next one, as HTML.
        /// </summary>
        public string Html { get; set; }

        public WordStructureItem ParentItem { get; set; }

        public List<WordStructureItem> ChildItems { get; } = new List<WordStructureItem>();
    }
}
