// Stand-in for DevExpress XtraReports.UI: a chart in a report, printed as its series' points.
using System.Linq;
using System.Text;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI {
    public class XRChart : XRControl, System.ComponentModel.ISupportInitialize {
        readonly ChartModel model = new ChartModel();

        public SeriesCollection Series => model.Series;
        public Legend Legend => model.Legend;
        public PaletteRepository PaletteRepository => model.PaletteRepository;
        public string PaletteName { get => model.PaletteName; set => model.PaletteName = value; }
        public SeriesTemplate SeriesTemplate => model.SeriesTemplate;
        public Diagram Diagram { get => model.Diagram; set => model.Diagram = value; }
        public object DataSource { get; set; }
        public int PaletteBaseColorNumber { get; set; }
        public string AppearanceNameSerializable { get; set; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void RenderSelf(StringBuilder output, object row, int depth) {
            foreach (var s in Series) {
                output.Append(' ', depth * 2).AppendLine(s.Name);
                foreach (var p in s.Points) output.Append(' ', depth * 2 + 2).AppendLine(p.Argument + ": " + p.Value.ToString("0.##"));
            }
        }
    }
}
