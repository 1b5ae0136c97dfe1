/*
 * Reads the "hiddenGuiElements" app setting and shows or hides bar items and ribbon pages by it.
 * The setting is read again on every call, so a changed value takes effect the next time
 * visibility is applied.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SybeNix.RuntimeBase.Code.Config;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui
{
    /// <summary>
    /// Hides the elements that the "hiddenGuiElements" setting names (comma-separated GuiElement
    /// names) and shows the others.
    /// </summary>
    public static class GuiSettingsMainMenuVisibilityApplier
    {
        public static bool IsHidden(GuiElement element)
        {
            var names = FlexibleConfigurationManager.AppSettings["hiddenGuiElements"] ?? string.Empty;
            // A missing setting means nothing is hidden. Entries may be split by "," or ";" and
            // are trimmed and compared case-insensitively with the enum name, so " foo ;Bar"
            // matches elements named Foo and Bar.
            return names.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(name => string.Equals(name.Trim(), element.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        public static void ApplyGuiVisiblity(BarItem item, GuiElement element)
        {
            // Both branches set the visibility, so an item hidden before is shown again once its
            // name leaves the setting.
            item.Visibility = IsHidden(element) ? BarItemVisibility.Never : BarItemVisibility.Always;
        }

        public static void ApplyGuiVisiblity(RibbonPage page, GuiElement element)
        {
            page.Visible = !IsHidden(element);
        }
    }
}
