using System.Drawing;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit
{
    /// <summary>
    /// A link on a transparent background, for links over pictures and coloured panels.
    /// </summary>
    public class MyTransparentHyperLinkEdit : LinkLabel
    {
        public MyTransparentHyperLinkEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Font = SkinHelper.StandardFont;
        }
    }
}
