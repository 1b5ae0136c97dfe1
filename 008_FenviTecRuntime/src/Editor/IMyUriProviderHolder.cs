/*
 * Internal callback that reports the path of a written file.
 */
namespace FenviTec.Runtime.Editor {
    internal interface IMyUriProviderHolder {
        void NotifyFileWritten(string filePath);
    }
}
