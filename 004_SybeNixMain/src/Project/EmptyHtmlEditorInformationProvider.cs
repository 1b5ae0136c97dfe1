/*
 * Gives the HTML editor a provider whose text module list is null instead of project modules.
 */
using ZetaHtmlEditControl.Code.Configuration;

namespace SybeNix.Main.Project
{
    public class EmptyHtmlEditorInformationProvider : HtmlEditorInformationProvider
    {
        public override TextModuleInfo[] GetTextModules()
        {
            return null;
        }
    }
}
