namespace ExtendedControlsLibrary.Skinning.CustomPropertyGrid
{
    /// <summary>
    /// The program's property grid.
    /// </summary>
    public class MyPropertyGridControl : DevExpress.XtraVerticalGrid.PropertyGridControl
    {
    }
}
