using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomGroup
{
    /// <summary>
    /// The program's group box.
    /// </summary>
    public class MyGroupControl : DevExpress.XtraEditors.GroupControl
    {
        private static readonly Padding InnerPadding = new Padding(6);

        private bool _hasPadding;

        /// <summary>
        /// Keeps the controls in the group off its border.
        /// </summary>
        [DefaultValue(false)]
        public bool HasPadding
        {
            get => _hasPadding;
            set
            {
                _hasPadding = value;
                Padding = value ? InnerPadding : Padding.Empty;
            }
        }
    }
}
