// Stand-in for DevExpress Utils.Menu: what a drop-down button opens, what hands out menus, and an editor's context menu.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
    public interface IDXMenuManager {
    }

    public interface IDXDropDownControl {
        void Show(Control control, Point location);
    }

    public class DXMenuItem {
        public DXMenuItem() {
        }

        public DXMenuItem(string caption, EventHandler click = null) {
            Caption = caption;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Click;

        internal ToolStripItem ToToolStripItem() {
            var item = new ToolStripMenuItem(Caption) { Enabled = Enabled };
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return item;
        }
    }

    /// <summary>A menu of DXMenuItems, shown as a context menu strip.</summary>
    public class DXPopupMenu : DXMenuItem {
        public Collection<DXMenuItem> Items { get; } = new Collection<DXMenuItem>();

        public ContextMenuStrip ToContextMenuStrip() {
            var strip = new ContextMenuStrip();
            foreach (var item in Items) {
                if (item.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                // A DXPopupMenu placed among the items becomes a plain entry here, with its own
                // Items not shown, whereas DevExpress opens such an item as a sub menu.
                strip.Items.Add(item.ToToolStripItem());
            }
            return strip;
        }
    }
}
