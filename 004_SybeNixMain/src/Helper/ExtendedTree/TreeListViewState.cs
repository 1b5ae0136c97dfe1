/*
 * Writes a tree list's column order and widths to the settings store under a prefixed key, and
 * later reads them back onto the same columns. PersistsState writes every column, hidden ones
 * included. RestoreState applies the stored values inside one update block and ignores text it
 * cannot match to a column.
 */
using System.Globalization;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Main.Helper.ExtendedTree
{
    /// <summary>
    /// Saves and restores the column layout of a tree list (which columns show, in which order and
    /// width) in the user's settings. One line per column: name, visible index, width.
    /// </summary>
    public class TreeListViewState
    {
        private const string KeyPrefix = "TreeListViewState.";
        private readonly TreeList _treeList;

        public TreeListViewState(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void PersistsState(string key)
        {
            // For two columns the value looks like Title, 0, 200 and State, -1, 80, with tabs
            // between the fields and a newline between the lines; -1 marks a hidden column.
            PersistanceHelper.SaveValue(KeyPrefix + key, string.Join("\n", _treeList.Columns.Select(c =>
                string.Join("\t", columnName(c), c.VisibleIndex, c.Width))));
        }

        public void RestoreState(string key)
        {
            var layout = PersistanceHelper.RestoreValue(KeyPrefix + key) as string;
            if (string.IsNullOrEmpty(layout))
            {
                return;
            }

            // The query is deferred, so parsing happens inside the try below and EndUpdate still
            // runs if a number fails to parse. Lines without exactly three fields are skipped, and
            // so are names with no matching column. Columns absent from the text keep their
            // current settings.
            var columns = layout.Split('\n').Select(line => line.Split('\t')).Where(parts => parts.Length == 3)
                .Select(parts => (Column: _treeList.Columns.FirstOrDefault(c => columnName(c) == parts[0]),
                                  VisibleIndex: int.Parse(parts[1], CultureInfo.InvariantCulture),
                                  Width: int.Parse(parts[2], CultureInfo.InvariantCulture)))
                .Where(c => c.Column != null);

            _treeList.BeginUpdate();
            try
            {
                // Columns are applied in rising visible index; hidden columns, with an index below
                // zero, sort last through int.MaxValue.
                foreach (var (column, visibleIndex, width) in columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
                {
                    column.VisibleIndex = visibleIndex;
                    column.Width = width;
                }
            }
            finally
            {
                _treeList.EndUpdate();
            }
        }

        /// <summary>
        /// A column with an empty Name is matched by its FieldName, both when saving and when
        /// restoring.
        /// </summary>
        private static string columnName(TreeListColumn column) => string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
    }
}
