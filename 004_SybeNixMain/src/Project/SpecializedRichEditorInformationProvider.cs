/*
 * Supplies rich editor text modules from one chosen category, and falls back to the user-defined
 * modules when that category yields none.
 */
using FenviTec.Runtime.Configuration;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;

namespace SybeNix.Main.Project
{
    public class SpecializedRichEditorInformationProvider : RichEditorInformationProvider
    {
        private readonly TextModuleCategory _textModuleCategory;

        public SpecializedRichEditorInformationProvider(TextModuleCategory textModuleCategory)
        {
            _textModuleCategory = textModuleCategory;
        }

        public override TextModuleInfo[] GetTextModules()
        {
            var modules = DoGetTextModules(_textModuleCategory);
            // For example, an empty or null result for the category returns base.GetTextModules(),
            // which gives the user-defined texts instead.
            if (modules == null || modules.Length == 0)
            {
                return base.GetTextModules();
            }
            return modules;
        }
    }
}
