// Stand-in for Aspose.Words.Reporting.IFieldMergingCallback: told of each merge field as it is filled.
namespace Aspose.Words.Reporting
{
    public interface IFieldMergingCallback
    {
        void FieldMerging(FieldMergingArgs args);

        void ImageFieldMerging(ImageFieldMergingArgs args);
    }
}
