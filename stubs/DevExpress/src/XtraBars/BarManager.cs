// Stand-in for DevExpress XtraBars: the bar manager that owns a form's bar items, and its dock controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars {
    public class BarManager : Component, ISupportInitialize, IDXMenuManager {
        Control form;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public BarItems Items { get; } = new BarItems();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public object Controller { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>The form whose keys the manager watches for item shortcuts.</summary>
        public Control Form {
            get => form;
            set {
                form = value;
                HookShortcuts(value as Form, Items);
            }
        }

        /// <summary>Lets the form's key presses click the items whose shortcut they are.</summary>
        internal static void HookShortcuts(Form form, IEnumerable<BarItem> items) {
            if (form == null) return;
            form.KeyPreview = true;
            form.KeyDown += (s, e) => {
                var item = items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData && i.Enabled && i.ShownInMenus);
                if (item == null) return;
                item.PerformClick();
                e.Handled = true;
            };
        }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { foreach (var i in Items) i.Manager = this; }
        /// <summary>
        /// Empty in this stub, so nothing is batched; DevExpress's BarManager holds back layout and
        /// repainting between BeginUpdate and EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class BarAndDockingController : Component, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public string PaintStyleName { get; set; }
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
    }

    public class BarManagerProperties {
        public System.Drawing.Size DefaultGlyphSize { get; set; } = new System.Drawing.Size(16, 16);
        public System.Drawing.Size DefaultLargeGlyphSize { get; set; } = new System.Drawing.Size(32, 32);
    }

    public class BarItems : Collection<BarItem> {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }

    /// <summary>Where the manager's bars dock; no toolbars are used, so it takes no room.</summary>
    public class BarDockControl : Control {
        public BarDockControl() {
            Appearance = new AppearanceObject().BindTo(this);
            // Always zero size here, unlike DevExpress, whose dock controls grow to fit the bars
            // docked in them.
            Size = System.Drawing.Size.Empty;
        }

        public AppearanceObject Appearance { get; }
        public BarManager Manager { get; set; }
    }
}
