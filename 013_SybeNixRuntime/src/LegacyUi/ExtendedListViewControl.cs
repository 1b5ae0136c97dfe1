namespace SybeNix.LegacyUi
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A list view that sorts by the column whose header is clicked (by the column's value type),
    /// shows a message while it is empty, and can tick an item by a click anywhere on its row.
    /// </summary>
    public class ExtendedListViewControl : ListView
    {
        private const int WmPaint = 0x000F;
        private int _sortColumn = -1;
        private bool _sortDescending;

        /// <summary>
        /// The type of each column's values (e.g. int, DateTime); without one a column sorts as text.
        /// </summary>
        [DefaultValue(null)]
        public Type[] ColumnTypes { get; set; }

        [DefaultValue(null)]
        public string NoItemsMessage { get; set; }

        /// <summary>
        /// Whether a click on an item's row, not only on its box, ticks or unticks it.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoCheckSelected { get; set; }

        [DefaultValue(false)]
        public bool UseTriStateCheckBoxes { get; set; }

        /// <summary>
        /// Selects the item alone in its list, focuses it and scrolls it into view.
        /// </summary>
        public static void SafeSelectSingleItem(ListViewItem item)
        {
            var listView = item?.ListView;
            if (listView == null)
            {
                return;
            }

            listView.SelectedItems.Clear();
            item.Selected = true;
            item.Focused = true;
            item.EnsureVisible();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            _sortDescending = e.Column == _sortColumn && !_sortDescending;
            _sortColumn = e.Column;
            ListViewItemSorter = new ItemComparer(this);
            Sort();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hit = HitTest(e.Location);
            if (AutoCheckSelected && CheckBoxes && hit.Item != null && hit.Location != ListViewHitTestLocations.StateImage)
            {
                hit.Item.Checked = !hit.Item.Checked;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WmPaint && Items.Count == 0 && !string.IsNullOrEmpty(NoItemsMessage))
            {
                using (var graphics = CreateGraphics())
                {
                    TextRenderer.DrawText(graphics, NoItemsMessage, Font, ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                }
            }
        }

        private sealed class ItemComparer : IComparer
        {
            private readonly ExtendedListViewControl _owner;

            public ItemComparer(ExtendedListViewControl owner)
            {
                _owner = owner;
            }

            public int Compare(object x, object y)
            {
                var result = compareValues(text(x), text(y));
                return _owner._sortDescending ? -result : result;
            }

            private string text(object item)
            {
                var subItems = ((ListViewItem)item).SubItems;
                return _owner._sortColumn < subItems.Count ? subItems[_owner._sortColumn].Text : string.Empty;
            }

            private int compareValues(string a, string b)
            {
                var types = _owner.ColumnTypes;
                var type = types != null && _owner._sortColumn < types.Length ? types[_owner._sortColumn] : null;
                if (type != null && type != typeof(string))
                {
                    try
                    {
                        var converter = TypeDescriptor.GetConverter(type);
                        var valueA = converter.ConvertFromString(null, CultureInfo.CurrentCulture, a) as IComparable;
                        var valueB = converter.ConvertFromString(null, CultureInfo.CurrentCulture, b);
                        if (valueA != null && valueB != null)
                        {
                            return valueA.CompareTo(valueB);
                        }
                    }
                    catch (Exception x) when (x is FormatException || x is NotSupportedException || x.InnerException is FormatException)
                    {
                        // Values that do not read as the column's type sort as text.
                    }
                }
                return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
