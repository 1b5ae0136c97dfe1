// Stand-in for DevExpress XtraReports.UI: bands and the report, which fills its bands from the data and shows the result as text.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI {
    public class Band : XRControl {
    }

    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class DetailBand : Band { }

    public class BandCollection : Collection<Band> {
        readonly XtraReportBase owner;
        internal BandCollection(XtraReportBase owner) { this.owner = owner; }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        public Band this[string name] => this.FirstOrDefault(b => b.Name == name);
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>Bands over a data source: the detail band prints once per row, detail report bands per row of their own data.</summary>
    public class XtraReportBase : Band {
        public XtraReportBase() { Bands = new BandCollection(this); }

        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        /// <summary>
        /// GetRows never reads FilterString, so every row is printed in this stub, unlike
        /// XtraReports, which prints only the rows that match the filter.
        /// </summary>
        public string FilterString { get; set; }
        public int Level { get; set; }

        internal IList GetRows(object parentRow) {
            var source = DataSource ?? (parentRow != null && !string.IsNullOrEmpty(DataMember) ? GetField(parentRow, DataMember) : null);
            if (source == null) return parentRow == null ? new object[] { null } : new[] { parentRow };
            var member = DataSource != null && !(source is System.Data.DataTable table && table.TableName == DataMember) ? DataMember : null;
            return ListBindingHelper.GetList(source, member) as IList ?? new[] { source };
        }

        /// <summary>
        /// The whole report comes out as one run of text with no page breaks, so page header and
        /// footer print once here, unlike XtraReports, which repeats them on every page.
        /// </summary>
        internal override void Render(StringBuilder output, object row, int depth) {
            T Band<T>() where T : Band => Bands.OfType<T>().FirstOrDefault();
            if (RaiseBeforePrint().Cancel) return;
            Band<TopMarginBand>()?.Render(output, row, depth);
            Band<ReportHeaderBand>()?.Render(output, row, depth);
            Band<PageHeaderBand>()?.Render(output, row, depth);
            var rows = GetRows(row);
            // A report prints its detail once when its data source is empty.
            foreach (var r in rows.Count == 0 && this is XtraReport ? new object[] { null } : rows) {
                Band<DetailBand>()?.Render(output, r, depth);
                foreach (var sub in Bands.OfType<DetailReportBand>().OrderBy(b => b.Level)) sub.Render(output, r, depth + 1);
            }
            Band<ReportFooterBand>()?.Render(output, row, depth);
            Band<PageFooterBand>()?.Render(output, row, depth);
            Band<BottomMarginBand>()?.Render(output, row, depth);
        }
    }

    public class DetailReportBand : XtraReportBase {
    }

    public class XtraReport : XtraReportBase, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        string document;

        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public string DisplayName { get; set; }
        public System.Collections.Generic.List<IComponent> ComponentStorage { get; } = new System.Collections.Generic.List<IComponent>();
        public string Version { get; set; }
        public System.Drawing.Printing.Margins Margins { get; set; } = new System.Drawing.Printing.Margins(100, 100, 100, 100);

        /// <summary>Runs a report method named by a control's script, with the control and the event's arguments.</summary>
        internal void RunScript(string name, object sender, CancelEventArgs e) {
            var method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, new object[] { sender, e });
        }

        /// <summary>Fills the bands from the data and keeps the result as the document's text.</summary>
        public void CreateDocument() {
            // The result is plain text, unlike XtraReports, whose CreateDocument builds the
            // report's pages in its printing system.
            var output = new StringBuilder();
            Render(output, null, 0);
            document = output.ToString();
        }

        public string DocumentText {
            get {
                if (document == null) CreateDocument();
                return document;
            }
        }

        public void ShowPreview() {
            if (RequestParameters()) Preview().Show();
        }

        /// <summary>Asks for the visible parameters that have no value yet, each from its list of values; false when cancelled.</summary>
        bool RequestParameters() {
            // Only visible parameters with no value are asked for, in a dialog before the preview
            // opens, unlike XtraReports, which shows all visible parameters with their current
            // values in a panel of the preview.
            var open = Parameters.Where(p => p.Visible && p.Value == null).ToList();
            if (open.Count == 0) return true;
            using (var form = new Form { Text = DisplayName ?? Name, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false }) {
                var boxes = open.Select((p, i) => {
                    form.Controls.Add(new Label { Text = p.Description ?? p.Name, Left = 12, Top = 15 + i * 30, Width = 140 });
                    var box = new ComboBox { Left = 160, Top = 12 + i * 30, Width = 200, DisplayMember = nameof(LookUpValue.Description) };
                    if (p.LookUpSettings is StaticListLookUpSettings list) {
                        box.DropDownStyle = ComboBoxStyle.DropDownList;
                        box.Items.AddRange(list.LookUpValues.ToArray());
                    }
                    form.Controls.Add(box);
                    return box;
                }).ToList();
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 204, Top = 20 + open.Count * 30, Width = 75 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 285, Top = ok.Top, Width = 75 };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new System.Drawing.Size(372, ok.Bottom + 12);
                if (form.ShowDialog() != DialogResult.OK) return false;
                for (var i = 0; i < open.Count; i++) {
                    open[i].Value = boxes[i].SelectedItem is LookUpValue value ? value.Value
                        : string.IsNullOrEmpty(boxes[i].Text) ? null : Convert.ChangeType(boxes[i].Text, open[i].Type);
                }
                return true;
            }
        }

        Form Preview() {
            var form = new Form { Text = DisplayName ?? Name ?? GetType().Name, Width = 800, Height = 600 };
            var view = new PrintControl { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            view.ShowDocument(() => { CreateDocument(); return document; });
            return form;
        }
    }
}
