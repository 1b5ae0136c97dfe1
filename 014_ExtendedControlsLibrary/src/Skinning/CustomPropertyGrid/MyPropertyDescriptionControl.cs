namespace ExtendedControlsLibrary.Skinning.CustomPropertyGrid
{
    /// <summary>
    /// Shows the description of the row focused in its PropertyGrid.
    /// </summary>
    public class MyPropertyDescriptionControl : DevExpress.XtraVerticalGrid.PropertyDescriptionControl
    {
    }
}
