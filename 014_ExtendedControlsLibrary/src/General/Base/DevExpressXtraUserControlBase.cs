using ExtendedControlsLibrary.General.UIUpdating;

namespace ExtendedControlsLibrary.General.Base
{
    /// <summary>
    /// Base of the program's editing controls; its form calls the fill methods in the order of
    /// DevExpressXtraFormBase.
    /// </summary>
    public class DevExpressXtraUserControlBase : DevExpress.XtraEditors.XtraUserControl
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

        public virtual void InitiallyFillLists()
        {
        }

        public virtual void FillItemToControls()
        {
        }

        public virtual void FillControlsToItem()
        {
        }
    }
}
