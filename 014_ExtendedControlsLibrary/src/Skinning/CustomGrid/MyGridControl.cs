using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomGrid
{
    /// <summary>
    /// The program's grid; while its MyGridView has no rows it shows the view's EmptyText.
    /// </summary>
    public class MyGridControl : DevExpress.XtraGrid.GridControl
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (EmptyTextPainter.IsPaintMessage(m) && MainView is MyGridView view && view.RowCount == 0)
            {
                EmptyTextPainter.Paint(this, view.EmptyText);
            }
        }
    }
}
