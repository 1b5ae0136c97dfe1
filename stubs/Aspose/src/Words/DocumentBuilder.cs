// Stand-in for Aspose.Words.DocumentBuilder: inserts content at a merge field's place or writes paragraphs at the end; HTML goes in as its text.
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private readonly Document _document;
        private OpenXmlElement _cursor;

        private readonly OxmlParagraph _format = new OxmlParagraph();

        public DocumentBuilder(Document doc)
        {
            _document = doc;
            ParagraphFormat = new ParagraphFormat(doc, _format);
        }

        /// <summary>
        /// The format of the paragraphs Writeln writes next.
        /// </summary>
        public ParagraphFormat ParagraphFormat { get; }

        /// <summary>
        /// Writes the text as a paragraph of the current format at the end of the document.
        /// </summary>
        public void Writeln(string text)
        {
            var paragraph = new OxmlParagraph();
            if (_format.ParagraphProperties != null)
                paragraph.AppendChild(_format.ParagraphProperties.CloneNode(true));
            paragraph.AppendChild(new Run(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }));
            _document.InsertBeforeSectionEnd(paragraph);
            _cursor = null;
        }

        /// <summary>
        /// Moves to the first merge field of that name and removes the field; false when there is none.
        /// </summary>
        public bool MoveToMergeField(string fieldName)
        {
            MergeFields.Simplify(_document.Body);
            var field = MergeFields.Find(new[] { _document.Body }, fieldName);
            if (field == null)
                return false;
            _cursor = MergeFields.Replace(field, string.Empty);
            return true;
        }

        /// <summary>
        /// At the cursor, or in a new paragraph at the end of the document when the builder has not moved.
        /// </summary>
        public void InsertHtml(string html)
        {
            var text = HtmlText.ToPlainText(html);
            if (_cursor?.Parent == null)
            {
                var paragraph = new OxmlParagraph(new Run());
                _document.InsertBeforeSectionEnd(paragraph);
                _cursor = paragraph.LastChild;
            }
            var placeholder = new Run();
            _cursor.InsertAfterSelf(placeholder);
            _cursor = MergeFields.Replace(placeholder, text);
        }
    }
}
