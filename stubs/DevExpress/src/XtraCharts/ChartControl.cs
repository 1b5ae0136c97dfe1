// Stand-in for DevExpress XtraCharts: a chart control that draws its first series itself, as pie/doughnut slices or bars (Mono's DataVisualization chart is not implemented).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts {
    public class ChartControl : Control, ISupportInitialize {
        static readonly Color[] DefaultColors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Gray };
        readonly ChartModel model = new ChartModel();

        public ChartControl() {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
            model.Series.Changed += (s, e) => Invalidate();
        }

        public SeriesCollection Series => model.Series;
        public Legend Legend => model.Legend;
        public PaletteRepository PaletteRepository => model.PaletteRepository;
        public string PaletteName { get => model.PaletteName; set { model.PaletteName = value; Invalidate(); } }
        public SeriesTemplate SeriesTemplate => model.SeriesTemplate;
        public BorderOptions BorderOptions => model.BorderOptions;
        public Diagram Diagram { get => model.Diagram; set => model.Diagram = value; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }

        public void ClearCache() => Invalidate();
        public void BeginInit() { }
        public void EndInit() => Invalidate();

        /// <summary>
        /// Colors go by point index whatever View.ColorEach says; DevExpress gives a series' points
        /// one color unless ColorEach is set.
        /// </summary>
        Color ColorOf(SeriesPoint p, int index) {
            if (!p.Color.IsEmpty) return p.Color;
            var palette = model.PaletteRepository[model.PaletteName];
            return palette != null && palette.Count > 0 ? palette[index % palette.Count].Color : DefaultColors[index % DefaultColors.Length];
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Only the first series is drawn, with no legend, axes or border, unlike DevExpress,
            // which draws every series.
            var s = model.Series.FirstOrDefault();
            var area = Rectangle.Inflate(ClientRectangle, -8, -8);
            if (s == null || s.Points.Count == 0 || area.Width < 2 || area.Height < 2) return;
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (s.View is PieSeriesView) DrawPie(g, s, area);
            else DrawBars(g, s, area);
        }

        void DrawPie(Graphics g, Series s, Rectangle area) {
            var total = s.Points.Sum(p => Math.Max(0, p.Value));
            if (total <= 0) return;
            var size = Math.Min(area.Width, area.Height);
            var box = new Rectangle(area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++) {
                var sweep = (float)(360 * Math.Max(0, s.Points[i].Value) / total);
                if (sweep <= 0) continue;
                using (var b = new SolidBrush(ColorOf(s.Points[i], i))) g.FillPie(b, box, start, sweep);
                start += sweep;
            }
            if (s.View is DoughnutSeriesView d) {
                var hole = (int)(size * d.HoleRadiusPercent / 100.0);
                using (var b = new SolidBrush(BackColor)) g.FillEllipse(b, box.X + (size - hole) / 2, box.Y + (size - hole) / 2, hole, hole);
            }
        }

        void DrawBars(Graphics g, Series s, Rectangle area) {
            // Heights use absolute values: points 2 and -4 on a 100-high area give bars 50 and 100
            // high, both rising from the bottom, where DevExpress draws negatives below zero.
            var max = Math.Max(1e-9, s.Points.Max(p => Math.Abs(p.Value)));
            var w = area.Width / (float)s.Points.Count;
            for (int i = 0; i < s.Points.Count; i++) {
                var h = (float)(area.Height * Math.Abs(s.Points[i].Value) / max);
                using (var b = new SolidBrush(ColorOf(s.Points[i], i))) g.FillRectangle(b, area.X + i * w + w * 0.1f, area.Bottom - h, w * 0.8f, h);
                if (s.LabelsVisibility == DefaultBoolean.True && s.Label != null)
                    TextRenderer.DrawText(g, s.Label.Format(s.Points[i]), Font, new Point((int)(area.X + i * w), (int)(area.Bottom - h - Font.Height)), ForeColor);
            }
        }
    }
}
