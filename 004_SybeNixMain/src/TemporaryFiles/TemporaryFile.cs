/*
 * Wraps one file path and registers itself with the shared TemporaryFileManager as it is
 * constructed, so the manager's Clear later deletes the file through Delete.
 */
using System;

using ZetaLongPaths;

namespace SybeNix.Main.TemporaryFiles {
    public class TemporaryFile : ITemporaryFile {
        public TemporaryFile(string filePath) {
            if (filePath == null) {
                throw new ArgumentNullException("filePath");
            }

            this.FilePath = filePath;

            TemporaryFileManager.Instance.Remember(this);
        }

        public string FilePath { get; private set; }

        public void Delete() {
            ZlpSafeFileOperations.SafeDeleteFile(this.FilePath);
        }
    }
}
