/*
 * Carries a list view row and the index of one of its subitems as event data; both values are
 * fixed at construction and can only be read.
 */
using System.Windows.Forms;

namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    public class SubItemEventArgs : System.EventArgs
    {
        private readonly ListViewItem _item;
        private readonly int _subItemIndex;

        public SubItemEventArgs(ListViewItem item, int subItemIndex)
        {
            _subItemIndex = subItemIndex;
            _item = item;
        }

        public int SubItemIndex
        {
            get { return _subItemIndex; }
        }

        public ListViewItem Item
        {
            get { return _item; }
        }
    }
}
