/*
 * Callback that receives a form to center.
 */
using System.Windows.Forms;

namespace SybeNix.Main.Helper.Progress
{
    public delegate void NeedCenterWindowDelegate(Form formToCenter);
}
