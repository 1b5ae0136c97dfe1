using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SybeNix.RuntimeBase.Code.Config;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui
{
    /// <summary>
    /// Hides the elements that the "hiddenGuiElements" setting names (comma-separated GuiElement
    /// names); the others keep their visibility.
    /// </summary>
    public static class GuiSettingsMainMenuVisibilityApplier
    {
        public static bool IsHidden(GuiElement element)
        {
            var names = FlexibleConfigurationManager.AppSettings["hiddenGuiElements"] ?? string.Empty;
            return names.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(name => string.Equals(name.Trim(), element.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        public static void ApplyGuiVisiblity(BarItem item, GuiElement element)
        {
            if (IsHidden(element)) item.Visibility = BarItemVisibility.Never;
        }

        public static void ApplyGuiVisiblity(RibbonPage page, GuiElement element)
        {
            if (IsHidden(element)) page.Visible = false;
        }
    }
}
