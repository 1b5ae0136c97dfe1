/*
 * Walks every paragraph once, keeping the most recent heading as the open item and collecting the
 * body text below it as HTML.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing
{
    using System.Linq;
    using System.Net;
    using System.Text;
    using Aspose.Words;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Reads the chapter structure of a Word document from its headings.
    /// </summary>
    public static class WordStructureParser
    {
        /// <summary>
        /// A heading goes below the nearest heading before it with a lower level; text before the
        /// first heading belongs to no chapter. Throws OperationCanceledException once the cancel
        /// says so.
        /// </summary>
        public static WordStructureParserResult Parse(Cancelable cancelable, string wordDocumentFilePath)
        {
            var result = new WordStructureParserResult();
            // The deep search returns all paragraphs in document order, nested ones included.
            var paragraphs = new Document(wordDocumentFilePath).GetChildNodes(NodeType.Paragraph, true).Cast<Paragraph>().ToArray();
            WordStructureItem current = null;
            StringBuilder html = null;

            for (var index = 0; index < paragraphs.Length; index++)
            {
                CancelHelper.CheckThrowCancel(cancelable);

                var paragraph = paragraphs[index];
                var text = paragraph.GetText().Trim();
                // Body paragraphs and empty headings both go to the open item's HTML; before the
                // first heading html is null, so that text is dropped.
                if (!paragraph.ParagraphFormat.IsHeading || text.Length == 0)
                {
                    if (html != null && text.Length > 0)
                    {
                        // Each non-empty paragraph becomes one HTML-encoded p element, e.g. "a <
                        // b" becomes <p>a &lt; b</p>.
                        html.Append("<p>").Append(WebUtility.HtmlEncode(text)).Append("</p>");
                    }
                    continue;
                }

                // A new heading closes the previous item, whose HTML is fixed at this point.
                if (current != null)
                {
                    current.Html = html.ToString();
                }

                // Level counts from Heading1 as 1. Unique is the paragraph index, so it differs
                // per heading and is the same on every parse of the same file.
                var item = new WordStructureItem
                {
                    Name = text,
                    Level = paragraph.ParagraphFormat.StyleIdentifier - StyleIdentifier.Heading1 + 1,
                    Unique = index
                };

                var parent = current;
                // Climbs from the last heading to the first one with a lower level. After levels
                // 1, 2 and 3, a level 2 heading goes below the level 1 one, and a level 3 right
                // after a level 1 goes straight below it.
                while (parent != null && parent.Level >= item.Level)
                {
                    parent = parent.ParentItem;
                }

                // Items keeps every heading flat in document order, while ItemsTree holds only the
                // top-level ones.
                item.ParentItem = parent;
                (parent == null ? result.ItemsTree : parent.ChildItems).Add(item);
                result.Items.Add(item);
                current = item;
                html = new StringBuilder();
            }

            // The last heading's HTML is closed here, since no later heading does it.
            if (current != null)
            {
                current.Html = html.ToString();
            }

            return result;
        }
    }
}
