/*
 * Reserves a file path inside a new GUID-named subfolder of the temp directory and registers
 * itself with TemporaryFileManager. The constructors create neither the folder nor the file.
 * Delete removes the whole subfolder, so anything else written into it is deleted too.
 */
using System;

using ZetaLongPaths;

namespace SybeNix.Main.TemporaryFiles {
    public class TemporaryFileInTemporaryFolder : ITemporaryFile {
        public TemporaryFileInTemporaryFolder(string desiredFileNameWithExtension) {
            if (desiredFileNameWithExtension == null) {
                throw new ArgumentNullException("desiredFileNameWithExtension");
            }

            // Example: "report.pdf" becomes <temp>\<new guid>\report.pdf. The GUID folder keeps
            // equal file names from colliding.
            this._fullFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid().ToString(), desiredFileNameWithExtension);

            TemporaryFileManager.Instance.Remember(this);
        }

        public TemporaryFileInTemporaryFolder() {
            // Without a desired name, a second GUID with ".bin" serves as the file name.
            this._fullFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid().ToString(), Guid.NewGuid().ToString() + ".bin");

            TemporaryFileManager.Instance.Remember(this);
        }

        public void Delete() {
            ZlpSafeFileOperations.SafeDeleteDirectory(this.FilePath.Directory);
        }

        /// <summary>
        /// A new ZlpFileInfo is built on each read, so Exists and the directory state reflect the
        /// disk at that moment.
        /// </summary>
        public ZlpFileInfo FilePath {
            get {
                return new ZlpFileInfo(this._fullFilePath);
            }
        }

        private readonly string _fullFilePath;
    }
}
