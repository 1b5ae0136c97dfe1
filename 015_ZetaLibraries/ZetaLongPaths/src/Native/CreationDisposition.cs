/*
 * Ways to open or create a file; CreateFileHandle turns each into a FileMode.
 */
namespace ZetaLongPaths.Native
{
    public enum CreationDisposition
    {
        New = 1,
        CreateAlways = 2,
        OpenExisting = 3,
        OpenAlways = 4,
        TruncateExisting = 5
    }
}
