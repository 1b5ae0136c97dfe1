namespace ExtendedControlsLibrary.Skinning.CustomUserControl
{
    /// <summary>
    /// The program's editing control: its form first fills its lists, then the item's values into
    /// the controls, and on OK the controls back into the item.
    /// </summary>
    public class MyUserControl : DevExpress.XtraEditors.XtraUserControl
    {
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
