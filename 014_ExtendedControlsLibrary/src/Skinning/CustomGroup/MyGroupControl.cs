using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomGroup
{
    /// <summary>
    /// The program's group box.
    /// </summary>
    public class MyGroupControl : DevExpress.XtraEditors.GroupControl
    {
        private const int InnerPadding = 6;

        private bool _hasPadding;

        /// <summary>
        /// Keeps the controls in the group off its border and caption.
        /// </summary>
        [DefaultValue(false)]
        public bool HasPadding
        {
            get => _hasPadding;
            set
            {
                if (_hasPadding == value) return;

                var d = value ? InnerPadding : -InnerPadding;
                Padding = new Padding(Padding.Left + d, Padding.Top + d, Padding.Right + d, Padding.Bottom + d);
                _hasPadding = value;
            }
        }
    }
}
