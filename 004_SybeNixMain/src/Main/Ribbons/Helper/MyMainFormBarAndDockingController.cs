using System.ComponentModel;
using DevExpress.XtraBars;

namespace SybeNix.Main.Main.Ribbons.Helper
{
    /// <summary>
    /// The look of the main window's ribbon and bars.
    /// </summary>
    public class MyMainFormBarAndDockingController : BarAndDockingController
    {
        public MyMainFormBarAndDockingController(IContainer container) : base(container)
        {
        }
    }
}
