/*
 * Turns a TemporaryFileInTemporaryFolder into something on disk. One method creates the GUID
 * folder, writes the given bytes under the given file name and returns the full file path. The
 * other creates only the folder and returns its path. Both objects stay registered with
 * TemporaryFileManager, so Clear later removes the folder.
 */
using ZetaLongPaths;

namespace SybeNix.Main.TemporaryFiles {
    public static class TemporaryFileInTemporaryFolderHelper {
        public static string CreateFromContentWithExtension(byte[] content, string fileName) {
            var temporaryFile = new TemporaryFileInTemporaryFolder(fileName);

            if (!temporaryFile.FilePath.Directory.Exists) {
                temporaryFile.FilePath.Directory.Create();
            }

            ZlpIOHelper.WriteAllBytes(temporaryFile.FilePath.FullName, content);

            return temporaryFile.FilePath.FullName;
        }

        public static string CreateFolderOnly() {
            var temporaryFile = new TemporaryFileInTemporaryFolder();

            if (!temporaryFile.FilePath.Directory.Exists) {
                temporaryFile.FilePath.Directory.Create();
            }

            // DirectoryName of the reserved .bin path is the GUID folder. The .bin file itself is
            // never written here.
            return temporaryFile.FilePath.DirectoryName;
        }
    }
}
