// Stand-in for Aspose.Words.Reporting.FieldMergingArgs: the field being filled, its value, and the text a handler puts in its place.
namespace Aspose.Words.Reporting
{
    public class FieldMergingArgs
    {
        internal FieldMergingArgs(Document document, string documentFieldName, object fieldValue)
        {
            Document = document;
            DocumentFieldName = documentFieldName;
            FieldValue = fieldValue;
        }

        public Document Document { get; }
        public string DocumentFieldName { get; }
        public object FieldValue { get; }

        /// <summary>
        /// Null leaves the field's value to the merge.
        /// </summary>
        public string Text { get; set; }
    }
}
