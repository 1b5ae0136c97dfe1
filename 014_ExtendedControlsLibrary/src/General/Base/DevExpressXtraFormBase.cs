using ExtendedControlsLibrary.General.UIUpdating;

namespace ExtendedControlsLibrary.General.Base
{
    /// <summary>
    /// Base of the program's dialogs: fill the lists, then the item's values into the controls,
    /// and on OK the controls back into the item; DoUpdateUI sets enabled states and texts.
    /// </summary>
    public class DevExpressXtraFormBase : DevExpress.XtraEditors.XtraForm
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

        protected virtual void InitiallyFillLists()
        {
        }

        protected virtual void FillItemToControls()
        {
        }

        protected virtual void FillControlsToItem()
        {
        }
    }
}
