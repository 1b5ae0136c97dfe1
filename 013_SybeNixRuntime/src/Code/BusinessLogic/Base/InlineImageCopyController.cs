namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    using System.Text.RegularExpressions;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Copies the images of an HTML text, which name them by file name alone in the object's own
    /// image folder, into the image folder of another object that takes over the text.
    /// </summary>
    public static class InlineImageCopyController
    {
        private static readonly Regex ImageFileNameRegex = new Regex(
            @"<img\b[^>]*?\bsrc\s*=\s*[""']([^""'/\\:]+)[""']", RegexOptions.IgnoreCase);

        public enum RenameKind
        {
            /// <summary>
            /// The copies keep the names, so the text stays as it is.
            /// </summary>
            SameName
        }

        /// <summary>
        /// Returns the text that fits the destination; images missing in the source folder are left out.
        /// </summary>
        public static string CopyInlineImages(DBObjectBase source, DBObjectBase destination, string html, RenameKind renameKind)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }

            foreach (Match match in ImageFileNameRegex.Matches(html))
            {
                var file = source.HtmlEditorInlineImagesFolderPath.CombineFile(match.Groups[1].Value);
                if (file.Exists)
                {
                    file.CopyTo(destination.HtmlEditorInlineImagesFolderPath.CheckCreate().CombineFile(file.Name), true);
                }
            }

            return html;
        }
    }
}
