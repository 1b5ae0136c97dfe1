/*
 * Process-wide singleton that collects temporary files for later deletion. ITemporaryFile objects
 * register through the internal Remember overload, which their constructors call. Plain paths come
 * through the public overload. Clear deletes every entry of both lists.
 */
using System.Collections.Generic;

using ZetaLongPaths;

namespace SybeNix.Main.TemporaryFiles {
    public class TemporaryFileManager {
        private readonly List<ITemporaryFile> _temporaryFiles = new List<ITemporaryFile>();
        private readonly List<string> _temporaryFilesSimple = new List<string>();

        private TemporaryFileManager() { }

        public static TemporaryFileManager Instance { get; } = new TemporaryFileManager();

        internal void Remember(ITemporaryFile file) {
            this._temporaryFiles.Add(file);
        }

        public void Remember(string filePath) {
            this._temporaryFilesSimple.Add(filePath);
        }

        /// <summary>
        /// The lists are not emptied afterwards. Entries stay registered, and a later Clear tries
        /// to delete them again.
        /// </summary>
        public void Clear() {
            foreach (ITemporaryFile file in this._temporaryFiles) {
                file.Delete();
            }

            foreach (string file in this._temporaryFilesSimple) {
                ZlpSafeFileOperations.SafeDeleteFile(file);
            }
        }
    }
}
