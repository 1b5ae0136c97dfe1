// Stand-in for DevExpress XtraBars: a popup menu of bar items shown through a ContextMenuStrip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars {
    public class MenuAppearance {
        public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject();
        public AppearanceObject Menu { get; } = new AppearanceObject();
    }

    public class PopupMenu : Component, IDXDropDownControl, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        ContextMenuStrip strip;

        public PopupMenu() {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        /// <summary>
        /// Kept but never applied: the menu is drawn as a plain ContextMenuStrip, so these
        /// appearances change nothing, unlike DevExpress.
        /// </summary>
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public bool Visible => strip?.Visible == true;

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() => ItemLinks.Clear();

        /// <summary>Opens the menu at a point on the screen.</summary>
        public void ShowPopup(Point screenPoint) {
            var e = new CancelEventArgs();
            OnBeforePopup(e);
            if (e.Cancel) return;
            strip?.Dispose();
            // A new Windows Forms ContextMenuStrip is built on every show instead of DevExpress's
            // own popup, so the entries look and take keys like Windows Forms menu items.
            strip = new ContextMenuStrip();
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption)) {
                strip.Items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(strip.Font, FontStyle.Bold) });
                strip.Items.Add(new ToolStripSeparator());
            }
            ItemLinks.AddMenuItemsTo(strip.Items);
            // While the menu is open its entries follow their items' Enabled.
            var menu = strip;
            EventHandler follow = (s, a) => { foreach (ToolStripItem i in menu.Items) if (i.Tag is BarItemLink l) i.Enabled = l.Item.Enabled; };
            ItemLinks.Changed += follow;
            strip.Closed += (s, a) => { ItemLinks.Changed -= follow; CloseUp?.Invoke(this, EventArgs.Empty); };
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Show(screenPoint);
        }

        protected virtual void OnBeforePopup(CancelEventArgs e) => BeforePopup?.Invoke(this, e);

        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }

        public void HidePopup() => strip?.Close();

        void IDXDropDownControl.Show(Control control, Point location) => ShowPopup(control.PointToScreen(location));

        protected override void Dispose(bool disposing) {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
