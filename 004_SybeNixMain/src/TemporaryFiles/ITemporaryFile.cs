/*
 * Temporary file handle whose only operation is Delete.
 */
namespace SybeNix.Main.TemporaryFiles
{
    public interface ITemporaryFile
    {
        void Delete();
    }
}
