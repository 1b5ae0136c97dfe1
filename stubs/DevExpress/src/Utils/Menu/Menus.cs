// Stand-in for DevExpress Utils.Menu: what a drop-down button opens, and what hands out menus.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
    public interface IDXMenuManager {
    }

    public interface IDXDropDownControl {
        void Show(Control control, Point location);
    }
}
