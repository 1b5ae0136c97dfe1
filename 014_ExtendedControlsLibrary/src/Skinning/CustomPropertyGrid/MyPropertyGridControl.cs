using System.ComponentModel;
using System.Drawing;

namespace ExtendedControlsLibrary.Skinning.CustomPropertyGrid
{
    /// <summary>
    /// The program's property grid.
    /// </summary>
    public class MyPropertyGridControl : DevExpress.XtraVerticalGrid.PropertyGridControl
    {
        private bool _wantAlternatingRows;
        private Color _plainLineColor;

        /// <summary>
        /// Sets neighbouring rows apart by the skin's line colour between them.
        /// </summary>
        [DefaultValue(false)]
        public bool WantAlternatingRows
        {
            get => _wantAlternatingRows;
            set
            {
                if (_wantAlternatingRows == value) return;

                if (value) _plainLineColor = LineColor;
                LineColor = value ? SkinHelper.LineColorTop : _plainLineColor;
                _wantAlternatingRows = value;
            }
        }
    }
}
