namespace SybeNix.Runtime.Code.Helper
{
    using System;
    using System.IO;

    /// <summary>
    /// A file path in a folder of its own below the temporary folder; the folder goes with
    /// whatever was written there when the creator is disposed.
    /// </summary>
    public sealed class ZetaTemporaryFileCreator : IDisposable
    {
        private readonly string _folderPath;

        public ZetaTemporaryFileCreator(string extension = ".tmp", string fileName = null)
        {
            _folderPath = Path.Combine(Path.GetTempPath(), "sybenix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folderPath);
            FilePath = Path.Combine(_folderPath, (fileName ?? "file") + "." + extension.TrimStart('.'));
        }

        public string FilePath { get; }

        public void Dispose()
        {
            try
            {
                if (Directory.Exists(_folderPath)) Directory.Delete(_folderPath, true);
            }
            catch (IOException)
            {
                // Still open elsewhere; the system's temporary folder cleanup takes it later.
            }
        }
    }
}
