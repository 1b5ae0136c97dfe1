namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The project's limits on files to attach: the allowed file types and the largest size.
    /// </summary>
    public class AttachmentLimitController
    {
        private readonly Project _project;

        public AttachmentLimitController(Project project)
        {
            _project = project;
        }

        private string[] allowedExtensions =>
            (_project.Settings.AttachmentAllowedExtensions ?? string.Empty)
            .Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(extension => extension.Trim().TrimStart('*', '.').ToLowerInvariant())
            .Where(extension => extension.Length > 0).Distinct().ToArray();

        /// <summary>
        /// The filter of a file dialog that offers only the allowed types; null when all types are
        /// allowed.
        /// </summary>
        public string GetOpenFilter()
        {
            var extensions = allowedExtensions;
            if (extensions.Length == 0)
            {
                return null;
            }

            var patterns = string.Join(";", extensions.Select(extension => "*." + extension));
            return Resources.AttachmentLimitController_AllowedFiles + " (" + patterns + ")|" + patterns;
        }

        /// <summary>
        /// Throws when one of the files is of a type or size the project does not allow.
        /// </summary>
        public void CheckAllowed(string[] filePaths)
        {
            var extensions = allowedExtensions;
            var maxMB = _project.Settings.AttachmentMaxFileSizeMB;
            foreach (var filePath in filePaths)
            {
                var extension = Path.GetExtension(filePath).TrimStart('.').ToLowerInvariant();
                if (extensions.Length > 0 && !extensions.Contains(extension))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.AttachmentLimitController_FileTypeNotAllowed, Path.GetFileName(filePath), string.Join(", ", extensions)));
                }

                if (maxMB > 0 && new FileInfo(filePath).Length > maxMB * 1024L * 1024L)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.AttachmentLimitController_FileTooLarge, Path.GetFileName(filePath), maxMB));
                }
            }
        }
    }
}
