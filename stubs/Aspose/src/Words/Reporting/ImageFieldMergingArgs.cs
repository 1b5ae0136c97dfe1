// Stand-in for Aspose.Words.Reporting.ImageFieldMergingArgs: an "Image:" merge field being filled.
namespace Aspose.Words.Reporting
{
    public class ImageFieldMergingArgs : FieldMergingArgs
    {
        internal ImageFieldMergingArgs(Document document, string documentFieldName, object fieldValue) : base(document, documentFieldName, fieldValue)
        {
        }
    }
}
