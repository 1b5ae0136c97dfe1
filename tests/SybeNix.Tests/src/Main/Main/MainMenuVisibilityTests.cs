using DevExpress.XtraBars;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui;
using Xunit;

namespace SybeNix.Tests.Main.Main
{
    public class MainMenuVisibilityTests
    {
        [Fact]
        public void A_menu_item_that_the_gui_settings_do_not_hide_is_shown_again()
        {
            // The main window hides the project's items while no project is open; applying the
            // GUI settings on its next update is what shows them again.
            var item = new BarButtonItem { Visibility = BarItemVisibility.Never };
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(item, GuiElement.TlbExternalTools);
            Assert.Equal(BarItemVisibility.Always, item.Visibility);
        }
    }
}
