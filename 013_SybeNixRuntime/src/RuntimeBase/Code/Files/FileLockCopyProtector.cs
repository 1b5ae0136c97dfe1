namespace SybeNix.RuntimeBase.Code.Files
{
    using System;
    using System.IO;
    using ZetaLongPaths;

    /// <summary>
    /// Keeps a file as it was while an action rewrites it: a copy is taken first and, if the
    /// action fails (or is cancelled), put back.
    /// </summary>
    public static class FileLockCopyProtector
    {
        public static void Protect(ZlpFileInfo file, Action action, bool restoreOnFailure)
        {
            var copyPath = file.FullName + ".protected-" + Guid.NewGuid().ToString("N");
            bool hasCopy = restoreOnFailure && File.Exists(file.FullName);
            if (hasCopy)
            {
                File.Copy(file.FullName, copyPath, true);
            }

            try
            {
                action();
            }
            catch
            {
                if (hasCopy)
                {
                    File.Copy(copyPath, file.FullName, true);
                }

                throw;
            }
            finally
            {
                if (hasCopy)
                {
                    File.Delete(copyPath);
                }
            }
        }
    }
}
