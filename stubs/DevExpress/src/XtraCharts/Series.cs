// Stand-in for DevExpress XtraCharts: series, points, views, labels and palettes of a chart.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraCharts {
    public enum ViewType { Bar, StackedBar, Point, Line, Pie, Doughnut, Area, SideBySideBar }
    public enum TextOrientation { Horizontal, TopToBottom, BottomToTop }
    public enum BarSeriesLabelPosition { Auto, Top, Center, TopInside, BottomInside }
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns, Radial, Tangent }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }

    public class BorderOptions {
        public DefaultBoolean Visibility { get; set; }
    }

    public class SeriesLabelBase : Component, ISupportInitialize {
        public BorderOptions Border { get; } = new BorderOptions();
        public int MaxWidth { get; set; }
        /// <summary>
        /// Only {A} and {V} are replaced by Format below: "{A}: {V}" with argument Jan and value
        /// 3.456 gives "Jan: 3.46"; DevExpress placeholders such as {V:F1} or {VP} stay in the text
        /// as written.
        /// </summary>
        public string TextPattern { get; set; } = "{V}";
        public Font Font { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The label text of a point: {A} the argument, {V} the value.</summary>
        internal string Format(SeriesPoint p) => (TextPattern ?? "{V}").Replace("{A}", p.Argument).Replace("{V}", p.Value.ToString("0.##"));
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase {
        public BarSeriesLabelPosition Position { get; set; }
    }

    public class PieSeriesLabel : SeriesLabelBase {
        public PieSeriesLabelPosition Position { get; set; }
    }

    public class DoughnutSeriesLabel : PieSeriesLabel {
    }

    public class FillStyle {
        public FillMode FillMode { get; set; }
    }

    public class SeriesViewBase : Component, ISupportInitialize {
        public bool ColorEach { get; set; }
        public FillStyle FillStyle { get; } = new FillStyle();
        internal virtual ViewType Type => ViewType.Bar;
        internal virtual SeriesLabelBase CreateLabel() => new SideBySideBarSeriesLabel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SideBySideBarSeriesView : SeriesViewBase {
    }

    public class PieSeriesView : SeriesViewBase {
        internal override ViewType Type => ViewType.Pie;
        internal override SeriesLabelBase CreateLabel() => new PieSeriesLabel();
    }

    public class DoughnutSeriesView : PieSeriesView {
        public int HoleRadiusPercent { get; set; } = 60;
        internal override ViewType Type => ViewType.Doughnut;
        internal override SeriesLabelBase CreateLabel() => new DoughnutSeriesLabel();
    }

    public class SeriesPoint {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params double[] values) { Argument = Convert.ToString(argument); Values = values; }

        public string Argument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public double Value => Values.Length > 0 ? Values[0] : 0;
        public object Tag { get; set; }
        public Color Color { get; set; }
    }

    public class SeriesPointCollection : Collection<SeriesPoint> {
        internal event EventHandler Changed;
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) Add(p); }
        /// <summary>
        /// Only inserting and clearing raise Changed; removing or replacing a point raises nothing,
        /// so the chart is not repainted then, while DevExpress updates the chart.
        /// </summary>
        protected override void InsertItem(int index, SeriesPoint item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class Series : Component, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        SeriesViewBase view;

        public Series() : this(string.Empty, ViewType.Bar) { }

        public Series(string name, ViewType viewType) {
            Name = name;
            // Every view type other than Pie and Doughnut, including Line, Point and Area, gets a
            // side-by-side bar view, so those series are drawn as bars, unlike DevExpress.
            View = viewType == ViewType.Pie ? new PieSeriesView() : viewType == ViewType.Doughnut ? new DoughnutSeriesView() : (SeriesViewBase)new SideBySideBarSeriesView();
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesLabelBase Label { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        public object Tag { get; set; }
        public object DataSource { get; set; }
        public string LegendTextPattern { get; set; }

        public SeriesViewBase View {
            get => view;
            set { view = value; Label = value?.CreateLabel(); }
        }
    }

    public class SeriesCollection : Collection<Series> {
        internal event EventHandler Changed;
        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); item.Points.Changed += (s, e) => Changed?.Invoke(this, e); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class PaletteEntry {
        public PaletteEntry(Color color) { Color = color; }
        public PaletteEntry(Color color, Color color2) : this(color) { Color2 = color2; }
        public Color Color { get; }
        public Color Color2 { get; }
    }

    public class Palette : Collection<PaletteEntry> {
        public Palette(string name) { Name = name; }
        public string Name { get; }
    }

    public class PaletteRepository {
        readonly Dictionary<string, Palette> palettes = new Dictionary<string, Palette>();
        public void Clear() => palettes.Clear();
        public void RegisterPalette(Palette palette) => palettes[palette.Name] = palette;
        public Palette this[string name] => name != null && palettes.TryGetValue(name, out var p) ? p : null;
    }

    public class Legend {
        public string Name { get; set; }
        public Font Font { get; set; }
        public BorderOptions Border { get; } = new BorderOptions();
        public DefaultBoolean Visibility { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
    }

    public class SeriesTemplate {
        public SeriesViewBase View { get; set; }
    }

    public class AxisLabel {
        public string TextPattern { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
    }

    public class Axis {
        public AxisLabel Label { get; } = new AxisLabel();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class XYDiagramDefaultPane {
        public bool BorderVisible { get; set; }
        public DefaultBoolean EnableAxisXScrolling { get; set; }
        public DefaultBoolean EnableAxisYScrolling { get; set; }
        public DefaultBoolean EnableAxisXZooming { get; set; }
        public DefaultBoolean EnableAxisYZooming { get; set; }
    }

    public class Diagram {
    }

    public class XYDiagram : Diagram, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
    }

    /// <summary>What a chart keeps: its series, palette, legend and diagram.</summary>
    public class ChartModel {
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Legend Legend { get; } = new Legend();
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public string PaletteName { get; set; }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public Diagram Diagram { get; set; } = new XYDiagram();
    }
}
