using DevExpress.XtraBars;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
    /// <summary>
    /// Menu entries whose action does not apply are hidden, or disabled, in one call.
    /// </summary>
    public static class BarItemExtensions
    {
        public static void SetVisible(this BarItem item, bool visible)
        {
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public static void SetEnable(this BarItem item, bool enabled)
        {
            item.Enabled = enabled;
        }
    }
}
