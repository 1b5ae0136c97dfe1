using System.ComponentModel;
using DevExpress.LookAndFeel;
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

        /// <summary>
        /// Paints the bars with the skin the program currently uses.
        /// </summary>
        public void Apply()
        {
            PaintStyleName = UserLookAndFeel.Default.SkinName;
        }
    }
}
