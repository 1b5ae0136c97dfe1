// Stand-in for DevExpress XtraCharts: a chart control handing its series on to the DataVisualization chart.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DV = System.Windows.Forms.DataVisualization.Charting;

namespace DevExpress.XtraCharts {
    public class ChartControl : DV.Chart, ISupportInitialize {
        readonly ChartModel model = new ChartModel();

        public ChartControl() {
            ChartAreas.Add(new DV.ChartArea("Default"));
            model.Series.Changed += (s, e) => Rebuild();
        }

        public new SeriesCollection Series => model.Series;
        public new Legend Legend => model.Legend;
        public PaletteRepository PaletteRepository => model.PaletteRepository;
        public string PaletteName { get => model.PaletteName; set { model.PaletteName = value; Rebuild(); } }
        public SeriesTemplate SeriesTemplate => model.SeriesTemplate;
        public BorderOptions BorderOptions => model.BorderOptions;
        public Diagram Diagram { get => model.Diagram; set => model.Diagram = value; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }

        public void ClearCache() => Invalidate();
        public void BeginInit() { }
        public void EndInit() => Rebuild();

        /// <summary>Draws each series as a DataVisualization series, its points coloured from the palette in turn.</summary>
        void Rebuild() {
            base.Series.Clear();
            base.Legends.Clear();
            if (model.Legend.Visibility != DefaultBoolean.False) base.Legends.Add(new DV.Legend("Default"));
            var palette = model.PaletteRepository[model.PaletteName];
            foreach (var s in model.Series) {
                var type = s.View?.Type ?? ViewType.Bar;
                var ds = new DV.Series(string.IsNullOrEmpty(s.Name) ? "Series" + base.Series.Count : s.Name) {
                    ChartType = type == ViewType.Doughnut ? DV.SeriesChartType.Doughnut : type == ViewType.Pie ? DV.SeriesChartType.Pie : DV.SeriesChartType.Column,
                    IsValueShownAsLabel = s.LabelsVisibility == DefaultBoolean.True,
                    ChartArea = "Default"
                };
                if (s.View is DoughnutSeriesView d) ds["DoughnutRadius"] = Math.Max(1, 100 - d.HoleRadiusPercent).ToString();
                for (int i = 0; i < s.Points.Count; i++) {
                    var p = s.Points[i];
                    var idx = ds.Points.AddXY(p.Argument, p.Value);
                    var dp = ds.Points[idx];
                    if (s.LabelsVisibility == DefaultBoolean.True && s.Label != null) dp.Label = s.Label.Format(p);
                    if (!p.Color.IsEmpty) dp.Color = p.Color;
                    else if (palette != null && palette.Count > 0) dp.Color = palette[i % palette.Count].Color;
                }
                base.Series.Add(ds);
            }
        }
    }
}
