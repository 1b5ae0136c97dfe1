using ExtendedControlsLibrary.Skinning.CustomForm;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The program's dialog: fills its lists and the item into its controls, and enables its
    /// controls in UpdateUI whenever the user changes something.
    /// </summary>
    public class ExtendedFormBase : MyForm
    {
        public virtual void UpdateUI()
        {
        }
    }
}
