namespace ExtendedControlsLibrary.Skinning.CustomGrid
{
    /// <summary>
    /// The view of MyGridControl.
    /// </summary>
    public class MyGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
