using ExtendedControlsLibrary.General.Base;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The program's main window: it enables its ribbon items in UpdateUI.
    /// </summary>
    public class RibbonFormBase : DevExpressRibbonFormBase
    {
        public virtual void UpdateUI()
        {
        }
    }
}
