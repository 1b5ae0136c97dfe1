using DevExpress.XtraBars;

namespace SybeNix.Main
{
    /// <summary>
    /// Shows, hides, enables and disables the items of the ribbon, the menus and the status bar.
    /// </summary>
    public static class BarItemExtensions
    {
        public static bool IsVisible(this BarItem item)
        {
            return item.Visibility == BarItemVisibility.Always || item.Visibility == BarItemVisibility.OnlyInRuntime;
        }

        public static void SetVisible(this BarItem item, bool visible)
        {
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Hides the item, or keeps it visible where it already is; never shows a hidden item.
        /// </summary>
        public static void SetVisibleIfAlreadyVisible(this BarItem item, bool visible)
        {
            if (!visible) item.SetVisible(false);
        }

        public static void SetEnable(this BarItem item, bool enabled)
        {
            item.Enabled = enabled;
        }
    }
}
