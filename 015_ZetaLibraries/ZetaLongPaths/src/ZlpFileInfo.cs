/*
 * Wraps a file path made absolute at construction and forwards each property and action to
 * System.IO, so values reflect the disk at the time of each call.
 */
using System;
using System.IO;
using System.Text;

namespace ZetaLongPaths
{
    public class ZlpFileInfo
    {
        public ZlpFileInfo(string path)
        {
            FullName = ZlpPathHelper.GetFullPath(path);
        }

        public string FullName { get; private set; }
        public string Name => Path.GetFileName(FullName);
        public string NameWithoutExtension => Path.GetFileNameWithoutExtension(FullName);
        public string Extension => Path.GetExtension(FullName);
        public string DirectoryName => Path.GetDirectoryName(FullName);
        /// <summary>
        /// A new folder object on every access.
        /// </summary>
        public ZlpDirectoryInfo Directory => new ZlpDirectoryInfo(DirectoryName);
        public bool Exists => File.Exists(FullName);
        /// <summary>
        /// Throws when the file does not exist, unlike Exists.
        /// </summary>
        public long Length => new FileInfo(FullName).Length;
        public DateTime LastWriteTime => File.GetLastWriteTime(FullName);
        public Native.FileAttributes Attributes => (Native.FileAttributes)File.GetAttributes(FullName);

        public void Delete()
        {
            // Does nothing when the file is missing.
            if (Exists) File.Delete(FullName);
        }

        public void CopyTo(ZlpFileInfo destination, bool overwriteExisting)
        {
            CopyTo(destination.FullName, overwriteExisting);
        }

        public void CopyTo(string destinationFilePath, bool overwriteExisting)
        {
            File.Copy(FullName, destinationFilePath, overwriteExisting);
        }

        public void MoveTo(string destinationFilePath)
        {
            File.Move(FullName, destinationFilePath);
            // Updated only after File.Move returns, so a failed move leaves FullName on the old
            // path.
            FullName = ZlpPathHelper.GetFullPath(destinationFilePath);
        }

        public string ReadAllText() => File.ReadAllText(FullName);

        public void WriteAllText(string text, Encoding encoding = null)
        {
            // Without an encoding, the helper writes UTF-8 with a byte order mark.
            ZlpIOHelper.WriteAllText(FullName, text, encoding);
        }

        public byte[] ReadAllBytes() => File.ReadAllBytes(FullName);

        public override string ToString() => FullName;
    }
}
