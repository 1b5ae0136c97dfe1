// Stand-in for DevExpress Utils: an appearance (font, colours, text options) applied to the control that owns it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public class AppearanceObject {
        Font font;
        Color foreColor, backColor, backColor2, borderColor;
        int fontSizeDelta;
        FontStyle fontStyleDelta;

        public AppearanceObject() {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
        public Image Image { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public int FontSizeDelta { get => fontSizeDelta; set { fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get => fontStyleDelta; set { fontStyleDelta = value; OnChanged(); } }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void Assign(AppearanceObject source) {
            font = source.font; foreColor = source.foreColor; backColor = source.backColor; backColor2 = source.backColor2;
            borderColor = source.borderColor; Image = source.Image; GradientMode = source.GradientMode;
            fontSizeDelta = source.fontSizeDelta; fontStyleDelta = source.fontStyleDelta;
            Options.Assign(source.Options);
            TextOptions.Assign(source.TextOptions);
            OnChanged();
        }

        public void Reset() => Assign(new AppearanceObject());

        /// <summary>The font after the size and style deltas, starting from the given one when no font is set.</summary>
        public Font GetFont(Font baseFont) {
            var f = Options.UseFont && font != null ? font : baseFont;
            if (f == null || (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular)) return f;
            return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta);
        }

        /// <summary>
        /// Fills with BackColor only, or the window system colour when it is empty, and ignores
        /// UseBackColor, BackColor2 and GradientMode; DevExpress's AppearanceObject paints a
        /// gradient from BackColor to BackColor2 when a second colour is set.
        /// </summary>
        public void FillRectangle(XtraEditors.Drawing.GraphicsCache cache, Rectangle bounds) {
            using (var b = new SolidBrush(backColor.IsEmpty ? SystemColors.Window : backColor)) cache.Graphics.FillRectangle(b, bounds);
        }

        /// <summary>Puts the settings that Windows Forms knows onto a control.</summary>
        public void ApplyTo(Control control) {
            if (control == null) return;
            if ((Options.UseFont && font != null) || fontSizeDelta != 0 || fontStyleDelta != FontStyle.Regular)
                control.Font = GetFont(control.Parent?.Font ?? Control.DefaultFont);
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) {
                try { control.BackColor = backColor; } catch (ArgumentException) { }
            }
            if (control is Label label && Options.UseTextOptions) label.TextAlign = TextOptions.ToContentAlignment();
        }

        /// <summary>Applies this appearance to the control now and whenever it changes.</summary>
        public AppearanceObject BindTo(Control control) {
            Changed += (s, e) => ApplyTo(control);
            return this;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject {
    }

    public class AppearanceOptions {
        readonly AppearanceObject owner;
        bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseFont { get => useFont; set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner.OnChanged(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner.OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner.OnChanged(); } }

        internal void Assign(AppearanceOptions o) {
            useFont = o.useFont; useForeColor = o.useForeColor; useBackColor = o.useBackColor;
            useBorderColor = o.useBorderColor; useTextOptions = o.useTextOptions;
        }
    }

    public class TextOptions {
        readonly AppearanceObject owner;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.Options.UseTextOptions = true; } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; owner.Options.UseTextOptions = true; } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner.Options.UseTextOptions = true; } }
        public Trimming Trimming { get; set; }

        internal void Assign(TextOptions o) {
            hAlignment = o.hAlignment; vAlignment = o.vAlignment; wordWrap = o.wordWrap; Trimming = o.Trimming;
        }

        internal ContentAlignment ToContentAlignment() {
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }
}
