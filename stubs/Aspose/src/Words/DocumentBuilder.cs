// Stand-in for Aspose.Words.DocumentBuilder: inserts content at a merge field's place; HTML goes in as its text.
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private readonly Document _document;
        private OpenXmlElement _cursor;

        public DocumentBuilder(Document doc)
        {
            _document = doc;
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
