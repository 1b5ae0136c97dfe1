/*
 * Editor contract: initialize it with an optional text module category, set and read raw text with
 * external image folder options, and set focus manually.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;

namespace SybeNix.Main.Helper.ExtendedControl
{
    public interface IHtmlOrMarkdownEditor
    {
        void Initialize(TextModuleCategory? category);

        void SetRawText(string text,
            string externalImagesFolderPath, string externalImagesFolderUrl, bool useImagesFolderPathPlaceHolder, bool canDeleteOldImages);

        string GetRawText(
            string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder, bool canDeleteOldImages);

        void ManuallySetFocus();
    }
}
