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

        /// <summary>
        /// Whether F1 opens the program's help for this dialog; a control that answers F1 itself,
        /// through HelpRequested, turns it off.
        /// </summary>
        public bool AllowF1Help { get; set; } = true;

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
