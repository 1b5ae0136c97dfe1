// Stand-in for DevExpress XtraEditors: a filter editor; the filter string is typed, conditions on the offered columns are added from a list.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors {
    /// <summary>
    /// Here the filter is edited as plain text next to a column list. DevExpress shows the filter
    /// as a tree of conditions that are edited through menus.
    /// </summary>
    public class FilterControl : UserControl {
        readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        readonly ListBox columns = new ListBox { Dock = DockStyle.Right, Width = 160, IntegralHeight = false };

        public FilterControl() {
            Appearance = new AppearanceObject().BindTo(this);
            Controls.Add(text);
            Controls.Add(columns);
            FilterColumns.Changed += (s, e) => { columns.Items.Clear(); columns.Items.AddRange(FilterColumns.Cast<object>().ToArray()); };
            columns.DoubleClick += (s, e) => {
                if (!(columns.SelectedItem is FilterColumn c)) return;
                var condition = "[" + c.FieldName + "] = " + (c.ColumnType == typeof(string) ? "''" : "?");
                FilterString = string.IsNullOrWhiteSpace(FilterString) ? condition : FilterString + " And " + condition;
                InitNode?.Invoke(this, new InitNodeEventArgs(c.FieldName));
            };
            text.TextChanged += (s, e) => OnFilterChanged();
            text.Validating += (s, e) => ActiveEditorValidating?.Invoke(this, new FilterActiveEditorValidatingEventArgs(text.Text));
        }

        public AppearanceObject Appearance { get; }
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
        public FilterModel Model { get; } = new FilterModel();
        public int NodeSeparatorHeight { get; set; }

        public event EventHandler FilterStringChanged;
        public event FilterChangedEventHandler FilterChanged;
        public event FilterActiveEditorValidatingEventHandler ActiveEditorValidating;
        public event InitNodeEventHandler InitNode;

        public string FilterString { get => text.Text; set => text.Text = value ?? string.Empty; }
        public object SourceControl { get; set; }

        /// <summary>Filters the source: a DataView gets the filter as its row filter.</summary>
        public void ApplyFilter() {
            // This stub filters only a DataView source and leaves any other source untouched.
            // DevExpress passes the filter to its source control, such as a grid.
            if (SourceControl is System.Data.DataView view) view.RowFilter = ToRowFilter(FilterString);
        }

        /// <summary>The filter in the DataView row filter language: functions become LIKE and IS NULL tests.</summary>
        internal static string ToRowFilter(string filter) {
            if (string.IsNullOrWhiteSpace(filter)) return string.Empty;
            const string arg = @"\(\s*(\[[^\]]+\])\s*,\s*'((?:[^']|'')*)'\s*\)";
            var s = Regex.Replace(filter, "Contains" + arg, "$1 LIKE '%$2%'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "StartsWith" + arg, "$1 LIKE '$2%'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "EndsWith" + arg, "$1 LIKE '%$2'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"IsNullOrEmpty\(\s*(\[[^\]]+\])\s*\)", "($1 IS NULL OR $1 = '')", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"(\[[^\]]+\])\s+Is\s+Null", "$1 IS NULL", RegexOptions.IgnoreCase);
            return s;
        }

        /// <summary>Counts the conditions (joined by And / Or) as the root's sub nodes.</summary>
        void OnFilterChanged() {
            // This stub adds one empty node for each part between And or Or, without parsing the
            // conditions. DevExpress builds nodes that hold each condition's column, operator and
            // values.
            Model.RootNode.SubNodes.Clear();
            if (!string.IsNullOrWhiteSpace(text.Text))
                foreach (var part in Regex.Split(text.Text, @"\s+(?:And|Or)\s+", RegexOptions.IgnoreCase)) Model.RootNode.SubNodes.Add(new FilterNode());
            FilterStringChanged?.Invoke(this, EventArgs.Empty);
            FilterChanged?.Invoke(this, new FilterChangedEventArgs());
        }
    }

    public class FilterChangedEventArgs : EventArgs {
    }

    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    public class FilterActiveEditorValidatingEventArgs : System.ComponentModel.CancelEventArgs {
        public FilterActiveEditorValidatingEventArgs(object value) { Value = value; }
        public object Value { get; }
        public string ErrorText { get; set; }
    }

    public delegate void FilterActiveEditorValidatingEventHandler(object sender, FilterActiveEditorValidatingEventArgs e);
}
