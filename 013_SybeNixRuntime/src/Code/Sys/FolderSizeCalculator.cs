namespace SybeNix.Runtime.Code.Sys
{
    using System.IO;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.ThreadPooling;

    public static class FolderSizeCalculator
    {
        /// <summary>
        /// The bytes of all files in the folder and its subfolders (0 for a missing folder);
        /// asks the cancelable once per folder.
        /// </summary>
        public static long CalculateSizeOfFolder(string folderPath, Cancelable cancelable)
        {
            if (!Directory.Exists(folderPath))
            {
                return 0;
            }

            CancelHelper.CheckThrowCancel(cancelable, folderPath);
            long size = 0;
            foreach (var file in new DirectoryInfo(folderPath).GetFiles())
            {
                size += file.Length;
            }

            foreach (var folder in Directory.GetDirectories(folderPath))
            {
                size += CalculateSizeOfFolder(folder, cancelable);
            }

            return size;
        }
    }
}
