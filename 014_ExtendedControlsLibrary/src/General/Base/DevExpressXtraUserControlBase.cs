using ExtendedControlsLibrary.General.UIUpdating;
using ExtendedControlsLibrary.Skinning.CustomUserControl;

namespace ExtendedControlsLibrary.General.Base
{
    /// <summary>
    /// An editing control whose DoUpdateUI sets enabled states and texts, run by PerformUpdateUI.
    /// </summary>
    public class DevExpressXtraUserControlBase : MyUserControl
    {
        private readonly UIUpdateGuard _updateGuard = new UIUpdateGuard();

        public virtual void DoUpdateUI(UpdateUIInformation information)
        {
        }

        public void PerformUpdateUI(UpdateUIInformation information = null)
        {
            if (DesignModeHelper.IsDesignMode || IsDisposed) return;
            _updateGuard.Perform(DoUpdateUI, information);
        }
    }
}
