// Stand-in for DevExpress XtraEditors.Drawing: painters that draw the items of a list box.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Drawing {
    public class GraphicsCache {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    public class ListBoxItemObjectInfoArgs {
        internal ListBoxItemObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, string text, DrawItemState state) {
            Cache = cache; Bounds = bounds; PaintAppearance = appearance; Text = text; State = state;
        }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject PaintAppearance { get; }
        public string Text { get; }
        public DrawItemState State { get; }
    }

    /// <summary>Draws an item: its bar (background, then the focus frame), then its text.</summary>
    public class BaseListBoxItemPainter {
        internal void Draw(ListBoxItemObjectInfoArgs e) {
            DrawItemBar(e);
            TextRenderer.DrawText(e.Cache.Graphics, e.Text, e.PaintAppearance.Font, e.Bounds, e.PaintAppearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected virtual void DrawItemBar(ListBoxItemObjectInfoArgs e) {
            DrawItemBarCore(e);
            if ((e.State & DrawItemState.Focus) != 0) ControlPaint.DrawFocusRectangle(e.Cache.Graphics, e.Bounds);
        }

        protected void DrawItemBarCore(ListBoxItemObjectInfoArgs e) => e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
    }

    public class ListBoxItemPainter : BaseListBoxItemPainter {
    }

    /// <summary>
    /// This stub draws items the same way as the plain painter. In DevExpress this painter draws
    /// items with the current skin.
    /// </summary>
    public class ListBoxSkinItemPainter : BaseListBoxItemPainter {
    }
}
