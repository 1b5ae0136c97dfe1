using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomPanel
{
    /// <summary>
    /// A plain panel whose frame is its back colour showing through its padding; it draws no
    /// border of its own.
    /// </summary>
    public class MyThinBorderPanel : Panel
    {
        public MyThinBorderPanel()
        {
            DoubleBuffered = true;
            BorderStyle = BorderStyle.None;
        }
    }
}
