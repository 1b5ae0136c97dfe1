// Stand-in for DevExpress XtraTreeList: the options and appearances of a tree list.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList {
    public enum TreeListState { Regular, Editing, NodeDragging, ColumnDragging, ColumnSizing, Selecting }
    public enum LineStyle { None, Percent50, Dark, Light, Wide, Large, Solid }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum DragNodesMode { None, Single, Multiple, Standard, Advanced }
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }

    public class TreeListOptionsView {
        bool showRoot = true, showButtons = true, showCheckBoxes;
        internal event System.EventHandler Changed;
        void OnChanged() => Changed?.Invoke(this, System.EventArgs.Empty);

        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowRoot { get => showRoot; set { showRoot = value; OnChanged(); } }
        public bool ShowButtons { get => showButtons; set { showButtons = value; OnChanged(); } }
        public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; OnChanged(); } }
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
    }

    public class TreeListOptionsBehavior {
        public bool Editable { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool EnableFiltering { get; set; }
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool DragNodes { get; set; }
        public TreeListEditorShowMode EditorShowMode { get; set; }
    }

    public class TreeListOptionsSelection {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class TreeListOptionsMenu {
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class TreeListOptionsLayout {
        public bool AddNewColumns { get; set; } = true;
    }

    public class TreeListOptionsDragAndDrop {
        public DragNodesMode DragNodesMode { get; set; }
    }

    public class TreeListOptionsFind {
        public bool AllowIncrementalSearch { get; set; }
    }

    public class TreeListAppearanceCollection {
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }
}
