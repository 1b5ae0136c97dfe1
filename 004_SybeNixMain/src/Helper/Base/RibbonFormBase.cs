using ExtendedControlsLibrary.General.Base;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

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

        protected virtual void InitiallyFillLists()
        {
        }

        /// <summary>
        /// Restores the window's place and size as saved by SaveState.
        /// </summary>
        public RestoreResult RestoreState(RestoreInformation information) =>
            WinFormsPersistanceHelper.RestoreState(this, information);
    }
}
