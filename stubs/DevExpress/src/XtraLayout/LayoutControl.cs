// Stand-in for DevExpress XtraLayout: a layout control that places each item's control where the item lies, scaled to the control's size.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout {
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize {
        LayoutVisibility visibility;

        internal LayoutControlGroup Parent { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Owner?.PerformLayout(); } }

        internal LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.RootOf;
        internal bool Shown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem {
    }

    public class LayoutControlGroup : BaseLayoutItem {
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }

        internal LayoutControl RootOf { get; set; }
        public LayoutItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public bool Expanded { get; set; } = true;

        internal int HeaderHeight => GroupBordersVisible && TextVisible ? 20 : 0;
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem> {
        readonly LayoutControlGroup group;
        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); }
    }

    public class OptionsCustomizationForm {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsViewLayout {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
    }

    public class LayoutControl : Panel, ISupportInitialize {
        LayoutControlGroup root;

        public LayoutControlGroup Root {
            get => root;
            set { root = value; if (value != null) value.RootOf = this; PerformLayout(); }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsViewLayout OptionsView { get; } = new OptionsViewLayout();

        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            if (root == null || root.Size.Width <= 0 || root.Size.Height <= 0) return;
            Place(root, Point.Empty, ClientSize.Width / (double)root.Size.Width, ClientSize.Height / (double)root.Size.Height, true);
        }

        /// <summary>Puts the controls of a group's items at their places, hiding those of hidden items.</summary>
        void Place(LayoutControlGroup group, Point origin, double sx, double sy, bool shown) {
            var inner = new Point(origin.X, origin.Y + group.HeaderHeight);
            foreach (var item in group.Items) {
                var at = new Point(inner.X + item.Location.X, inner.Y + item.Location.Y);
                var visible = shown && item.Shown && group.Expanded;
                switch (item) {
                    case LayoutControlGroup g: Place(g, at, sx, sy, visible); break;
                    case LayoutControlItem li when li.Control != null:
                        li.Control.Visible = visible;
                        li.Control.Bounds = new Rectangle((int)(at.X * sx), (int)(at.Y * sy), (int)(item.Size.Width * sx), (int)(item.Size.Height * sy));
                        break;
                }
            }
        }
    }
}
