using System.ComponentModel;

namespace ExtendedControlsLibrary.Skinning.CustomButton
{
    /// <summary>
    /// The program's button.
    /// </summary>
    public class MySimpleButton : DevExpress.XtraEditors.SimpleButton
    {
        /// <summary>
        /// Whether the focused button shows its focus rectangle.
        /// </summary>
        [DefaultValue(false)]
        public bool WantDrawFocusRectangle { get; set; }

        protected override bool ShowFocusCues => WantDrawFocusRectangle && base.ShowFocusCues;
    }
}
