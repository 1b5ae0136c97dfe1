using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomTreeList
{
    /// <summary>
    /// The program's tree list; while it has no nodes it shows its EmptyText.
    /// </summary>
    public class MyTreeList : DevExpress.XtraTreeList.TreeList
    {
        private string _emptyText;

        public string EmptyText
        {
            get => _emptyText;
            set
            {
                _emptyText = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (EmptyTextPainter.IsPaintMessage(m) && Nodes.Count == 0)
            {
                EmptyTextPainter.Paint(this, EmptyText);
            }
        }
    }
}
