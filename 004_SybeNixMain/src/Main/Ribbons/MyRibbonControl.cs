using DevExpress.XtraBars.Ribbon;

namespace SybeNix.Main.Main.Ribbons
{
    /// <summary>
    /// The ribbon of the main window.
    /// </summary>
    public class MyRibbonControl : RibbonControl
    {
    }
}
