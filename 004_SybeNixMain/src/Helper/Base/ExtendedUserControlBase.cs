using ExtendedControlsLibrary.Skinning.CustomUserControl;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The program's editing control: like ExtendedFormBase, it enables its controls in UpdateUI.
    /// </summary>
    public class ExtendedUserControlBase : MyUserControl
    {
        public virtual void UpdateUI()
        {
        }
    }
}
