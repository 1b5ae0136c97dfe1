// Stand-in for Aspose.Words.SaveFormat: the format a document is saved in.
namespace Aspose.Words
{
    public enum SaveFormat
    {
        Doc,
        Docx,
        Pdf
    }
}
