namespace ExtendedControlsLibrary.Skinning.CustomForm
{
    /// <summary>
    /// The program's dialog: it fills its lists, then the item's values into the controls, and
    /// on OK the controls back into the item.
    /// </summary>
    public class MyForm : DevExpress.XtraEditors.XtraForm
    {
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
