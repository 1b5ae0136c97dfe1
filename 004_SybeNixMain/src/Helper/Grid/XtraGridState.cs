using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Main.Helper.Grid
{
    /// <summary>
    /// Saves and restores the layout of a grid (which columns show, in which order and width and,
    /// with the data settings, how the rows are sorted and grouped) in the user's settings or in a
    /// file. One line per column: name, visible index, width, sort order, sort index, group index.
    /// </summary>
    public class XtraGridState
    {
        private const string KeyPrefix = "XtraGridState.";
        private readonly GridView _view;
        private bool _storeDataSettings;

        public XtraGridState(GridView view)
        {
            _view = view;
        }

        public XtraGridState SetStoreDataSettings(bool storeDataSettings)
        {
            _storeDataSettings = storeDataSettings;
            return this;
        }

        public void PersistsState(string key) => PersistanceHelper.SaveValue(KeyPrefix + key, save());

        public void RestoreState(string key) => restore(PersistanceHelper.RestoreValue(KeyPrefix + key) as string);

        /// <summary>
        /// Forgets the saved layout, so that the grid comes up as designed the next time.
        /// </summary>
        public void ResetState(string key) => PersistanceHelper.SaveValue(KeyPrefix + key, null);

        public void PersistsStateToFile(string filePath) => File.WriteAllText(filePath, save());

        public void RestoreStateFromFile(string filePath) => restore(File.ReadAllText(filePath));

        private static string columnName(GridColumn column) => string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;

        private string save()
        {
            return string.Join("\n", _view.Columns.Select(c => string.Join("\t",
                columnName(c), c.VisibleIndex, c.Width, (int)c.SortOrder, c.SortIndex, c.GroupIndex)));
        }

        private void restore(string layout)
        {
            if (string.IsNullOrEmpty(layout))
            {
                return;
            }

            var columns = new List<(GridColumn Column, int[] Values)>();
            foreach (var parts in layout.Split('\n').Select(line => line.Split('\t')).Where(parts => parts.Length == 6))
            {
                var column = _view.Columns.FirstOrDefault(c => columnName(c) == parts[0]);
                if (column != null)
                {
                    columns.Add((column, parts.Skip(1).Select(p => int.Parse(p, CultureInfo.InvariantCulture)).ToArray()));
                }
            }

            _view.BeginUpdate();
            try
            {
                foreach (var (column, values) in columns.OrderBy(c => c.Values[0] < 0 ? int.MaxValue : c.Values[0]))
                {
                    column.VisibleIndex = values[0];
                    column.Width = values[1];
                }

                if (_storeDataSettings)
                {
                    _view.SortInfo.Clear();
                    foreach (var (column, values) in columns)
                    {
                        column.GroupIndex = values[4];
                    }
                    _view.SortInfo.AddRange(columns.Where(c => c.Values[2] != (int)ColumnSortOrder.None)
                        .OrderBy(c => c.Values[3])
                        .Select(c => new GridColumnSortInfo(c.Column, (ColumnSortOrder)c.Values[2])).ToArray());
                }
            }
            finally
            {
                _view.EndUpdate();
            }
        }
    }
}
