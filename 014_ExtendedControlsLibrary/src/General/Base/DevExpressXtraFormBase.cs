using ExtendedControlsLibrary.General.UIUpdating;
using ExtendedControlsLibrary.Skinning.CustomForm;

namespace ExtendedControlsLibrary.General.Base
{
    /// <summary>
    /// A dialog whose DoUpdateUI sets enabled states and texts, run by PerformUpdateUI.
    /// </summary>
    public class DevExpressXtraFormBase : MyForm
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
