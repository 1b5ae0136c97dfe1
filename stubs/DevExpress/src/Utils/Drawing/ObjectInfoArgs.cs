// Stand-in for DevExpress Utils.Drawing: what a custom draw handler learns about the element drawn.
using System.Drawing;

namespace DevExpress.Utils.Drawing {
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class ObjectInfoArgs {
        public ObjectState State { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
    }

    public class FooterCellInfoArgs : ObjectInfoArgs {
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }
}
