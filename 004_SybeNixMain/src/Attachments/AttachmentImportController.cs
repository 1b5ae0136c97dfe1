namespace SybeNix.Main.Attachments {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Runtime.Code.BusinessLogic.Attachments;
    using global::ZetaLongPaths;
    using Ralvenor.VoyagerLibrary.Tools;
    using Properties;
    using System.Linq;
    using Runtime.Code.AppHost;
    using AppHost;

    /// <summary>
    /// Imports images as attachments
    /// </summary>
    public static class AttachmentImportController {
        /// <summary>
        /// Import an image from a byte array
        /// </summary>
        /// <param name="owner">Attachment aware object</param>
        /// <param name="fileContent">Content</param>
        /// <param name="fileName">The file name (without the directory) which should be used for the imported file</param>
        public static void ImportImageFromByteArray(IAttachmentAware owner, byte[] fileContent, string fileName)
        {
            // The file is placed directly in the temp folder under fileName, so an existing file
            // with that name is overwritten.
            var tempPath = ZlpPathHelper.Combine(System.IO.Path.GetTempPath(), fileName);
            System.IO.File.WriteAllBytes(tempPath, fileContent);
            try
            {
                // If CheckAllowed throws, nothing is imported and the finally block still deletes
                // the temporary file.
                new AttachmentLimitController(MainHost.Current.CurrentProject).CheckAllowed(new[] {tempPath});
                owner.Project.AttachmentManager.ImportFile(new System.IO.FileInfo(tempPath), false, owner);
            }
            finally
            {
                // Runs only after ImportFile has returned or thrown, so the temporary file exists
                // during the import.
                ZlpSafeFileOperations.SafeDeleteFile(tempPath);
            }
        }

        /// <summary>
        /// Paste an image from the clipboard
        /// </summary>
        /// <param name="owner">Attachment aware object</param>
        /// <returns>True if image could be pasted. False otherwise.</returns>
        public static bool ImportImageFromClipboard(IAttachmentAware owner) {
            if (ClipboardExtensions.SafeContainsImage()) {
                // Get image
                Image clipboardImage = Clipboard.GetImage();

                // ContainsImage can report true while GetImage still returns null; that case
                // reports false.
                if (clipboardImage == null)
                    return false;

                string fileName = makeUniqueImportedFileName(owner);

                // The extension is added after the uniqueness check, so the check compares base
                // names only.
                string tempPath = ZlpPathHelper.Combine(System.IO.Path.GetTempPath(), fileName + ImageHelper.SuggestFileExtension(clipboardImage));
                // save temporary image
                ImageHelper.SaveImage(clipboardImage, tempPath, 0);
                try {
                    new AttachmentLimitController(MainHost.Current.CurrentProject).CheckAllowed(new[] {tempPath});
                    owner.Project.AttachmentManager.ImportFile(new System.IO.FileInfo(tempPath), false, owner);
                }
                finally {
                    ZlpSafeFileOperations.SafeDeleteFile(tempPath);
                }
                return true;
            }
            return false;
        }

        private static string makeUniqueImportedFileName(IAttachmentAware owner) {
            string baseName = getImportFileName();
            // A null Attachments list counts as 0. If two existing names start with the base name,
            // the result is the base name followed by " 3".
            int num = owner.Attachments?.Count(a => a.UserReadableName.StartsWithNoCase(baseName)) ?? 0;
            return num > 0 ? $"{baseName} {num+1}" : baseName;
        }

        private static string getImportFileName()
        {
            return Resources.SR_ClipboardImage;
        }
    }

    internal static class ClipboardExtensions {
        public static bool SafeContainsImage() {
            try {
                // An SEHException here is treated as "no image".
                return Clipboard.ContainsImage();
            } catch (System.Runtime.InteropServices.SEHException) {
                // see http://stackoverflow.com/questions/7273446/clipboard-containsimage-throws-generic
                // ignore VS debugger errors, since "containsimage" is heavily used and debugging is a pain
                return false;
            }
        }
    }
}
