// Stand-in for DevExpress XtraReports.UI: report controls; each keeps its text, style and data bindings and renders itself as text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
    public enum HorizontalAnchorStyles { None, Left, Right, Both }
    public enum VerticalAnchorStyles { None, Top, Bottom, Both }

    public class StylePriority {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
    }

    public class XRControlScripts {
        public string OnBeforePrint { get; set; }
    }

    /// <summary>A binding of a control property to a data member of the current row.</summary>
    public class XRBinding {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding> {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = Add(propertyName, dataSource, dataMember); b.FormatString = formatString; return b; }
    }

    public class XRControlCollection : Collection<XRControl> {
        readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class XRControl : Component {
        public XRControl() { Controls = new XRControlCollection(this); }

        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControlScripts Scripts { get; } = new XRControlScripts();
        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public HorizontalAnchorStyles AnchorHorizontal { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public string StyleName { get; set; }
        public bool Visible { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public bool KeepTogether { get; set; }
        public DXStringTrimming TextTrimming { get; set; }
        public string TextFormatString { get; set; }
        public PointF LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public float LeftF { get => LocationFloat.X; set => LocationFloat = new PointF(value, LocationFloat.Y); }
        public float TopF { get => LocationFloat.Y; set => LocationFloat = new PointF(LocationFloat.X, value); }
        public float BottomF => TopF + HeightF;
        public int Width { get => (int)WidthF; set => WidthF = value; }
        public int Height { get => (int)HeightF; set => HeightF = value; }
        public object Tag { get; set; }

        public event BeforePrintEventHandler BeforePrint;

        public XtraReport RootReport { get { var c = this; while (c.Parent != null) c = c.Parent; return c as XtraReport; } }

        /// <summary>Takes the bound values from the row, lets BeforePrint (and the named script) run, then writes the text.</summary>
        internal virtual void Render(StringBuilder output, object row, int depth) {
            foreach (var b in DataBindings) {
                var value = GetField(row, b.DataMember);
                var text = value == null || value is DBNull ? string.Empty : string.IsNullOrEmpty(b.FormatString) ? Convert.ToString(value) : string.Format(b.FormatString, value);
                if (b.PropertyName == "Text") Text = text;
                else if (b.PropertyName == "StyleName") StyleName = text;
            }
            var e = RaiseBeforePrint();
            if (!string.IsNullOrEmpty(Scripts.OnBeforePrint)) RootReport?.RunScript(Scripts.OnBeforePrint, this, e);
            if (e.Cancel || !Visible) return;
            RenderSelf(output, row, depth);
            foreach (var c in Controls) c.Render(output, row, depth + 1);
        }

        internal CancelEventArgs RaiseBeforePrint() {
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            return e;
        }

        protected virtual void RenderSelf(StringBuilder output, object row, int depth) {
            if (!string.IsNullOrEmpty(Text)) output.Append(' ', depth * 2).AppendLine(Text);
        }

        internal static object GetField(object row, string member) {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            var prop = TypeDescriptor.GetProperties(row).Find(member.Split('.').Last(), true);
            return prop?.GetValue(row);
        }
    }

    public class BeforePrintEventArgs : CancelEventArgs {
    }

    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);

    public class XRLabel : XRControl {
        public bool AutoWidth { get; set; }
    }

    public class XRTableCell : XRControl {
    }

    public class XRTableRow : XRControl {
        public XRTableRow() { Cells = new CellCollection(this); }
        public CellCollection Cells { get; }

        public class CellCollection : Collection<XRTableCell> {
            readonly XRTableRow row;
            internal CellCollection(XRTableRow row) { this.row = row; }
            public void AddRange(XRTableCell[] cells) { foreach (var c in cells) Add(c); }
            protected override void InsertItem(int index, XRTableCell item) { base.InsertItem(index, item); row.Controls.Add(item); }
            protected override void RemoveItem(int index) { row.Controls.Remove(this[index]); base.RemoveItem(index); }
        }

        /// <summary>A row prints as its cells' texts in one line.</summary>
        internal override void Render(StringBuilder output, object row, int depth) {
            var cells = new StringBuilder();
            foreach (var c in Cells) c.Render(cells, row, 0);
            output.Append(' ', depth * 2).AppendLine(string.Join(" | ", cells.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)));
        }
    }

    public class XRTable : XRControl, ISupportInitialize {
        public XRTable() { Rows = new RowCollection(this); }
        public RowCollection Rows { get; }
        public void BeginInit() { }
        public void EndInit() { }

        public class RowCollection : Collection<XRTableRow> {
            readonly XRTable table;
            internal RowCollection(XRTable table) { this.table = table; }
            public void AddRange(XRTableRow[] rows) { foreach (var r in rows) Add(r); }
            protected override void InsertItem(int index, XRTableRow item) { base.InsertItem(index, item); table.Controls.Add(item); }
        }
    }

    public class XRPageInfo : XRControl {
        public PageInfo PageInfo { get; set; }

        protected override void RenderSelf(StringBuilder output, object row, int depth) {
            var value = PageInfo == PageInfo.DateTime ? (object)DateTime.Now : PageInfo == PageInfo.None ? null : 1;
            output.Append(' ', depth * 2).AppendLine(value == null ? Text : string.IsNullOrEmpty(TextFormatString) ? Convert.ToString(value) : string.Format(TextFormatString, value));
        }
    }

    public class XRPictureBox : XRControl {
        public XtraPrinting.Drawing.ImageSource ImageSource { get; set; }
        public Image Image { get => ImageSource?.Image; set => ImageSource = new XtraPrinting.Drawing.ImageSource(value); }
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    public class XRRichText : XRControl {
        public string Html { get; set; }

        protected override void RenderSelf(StringBuilder output, object row, int depth) {
            output.Append(' ', depth * 2).AppendLine(System.Text.RegularExpressions.Regex.Replace(Html ?? string.Empty, "<style>.*?</style>|<[^>]+>", string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline));
        }
    }

    public class XRLine : XRControl {
        public float LineWidth { get; set; } = 1;
        protected override void RenderSelf(StringBuilder output, object row, int depth) => output.Append(' ', depth * 2).AppendLine(new string('-', 60));
    }

    public class XRShape : XRControl {
        public XtraPrinting.Shape.ShapeBase Shape { get; set; }
        public float LineWidth { get; set; } = 1;
    }

    public class XRControlStyle : Component {
        public XRControlStyle() { }
        public string Name { get; set; }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle> {
        public void AddRange(XRControlStyle[] styles) { foreach (var s in styles) Add(s); }
        public XRControlStyle this[string name] => this.FirstOrDefault(s => s.Name == name);
    }

    public static class BestSizeEstimator {
        /// <summary>The bounds a label needs for its text at its font and width.</summary>
        public static SizeF GetBoundsToFitText(XRLabel label) {
            using (var font = label.Font?.ToFont() ?? new Font(FontFamily.GenericSansSerif, 9f))
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp)) {
                var width = label.SizeF.Width > 0 ? (int)label.SizeF.Width : int.MaxValue;
                var size = g.MeasureString(label.Text ?? string.Empty, font, width);
                return new SizeF(label.SizeF.Width > 0 ? label.SizeF.Width : size.Width, size.Height);
            }
        }
    }
}
