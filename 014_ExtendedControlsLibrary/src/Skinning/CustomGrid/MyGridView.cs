namespace ExtendedControlsLibrary.Skinning.CustomGrid
{
    /// <summary>
    /// The view of MyGridControl.
    /// </summary>
    public class MyGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        private string _emptyText;

        /// <summary>
        /// Shown in the grid while the view has no rows.
        /// </summary>
        public string EmptyText
        {
            get => _emptyText;
            set
            {
                _emptyText = value;
                GridControl?.Invalidate();
            }
        }
    }
}
