using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomPanel
{
    /// <summary>
    /// A plain panel whose frame is its back colour showing through its padding; it draws no
    /// border of its own. Designers bracket it with BeginInit/EndInit like the skinned panels.
    /// </summary>
    public class MyThinBorderPanel : Panel, ISupportInitialize
    {
        public MyThinBorderPanel()
        {
            DoubleBuffered = true;
            BorderStyle = BorderStyle.None;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
