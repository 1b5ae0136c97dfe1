namespace ExtendedControlsLibrary.Skinning.CustomGrid
{
    /// <summary>
    /// The program's grid.
    /// </summary>
    public class MyGridControl : DevExpress.XtraGrid.GridControl
    {
    }
}
