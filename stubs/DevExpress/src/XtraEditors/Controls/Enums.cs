// Stand-in for DevExpress XtraEditors.Controls: option enumerations of the editors.
namespace DevExpress.XtraEditors.Controls {
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Search, Clear, Redo }
    public enum CheckStyles { Standard, Radio, UserDefined, UserDefined1, UserDefined2, UltraFlat, Default, UseRadioButtonImageIfSizeSuffices }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum FilterButtonShowMode { Default, SmartTag, Button }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
}

namespace DevExpress.XtraEditors.Controls {
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
}

namespace DevExpress.XtraEditors.Controls {
}
