// Stand-in for DevExpress XtraTreeList.Nodes: a node of a tree list, shown through a TreeNode.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes {
    public class TreeListNode {
        readonly Dictionary<object, object> values = new Dictionary<object, object>();

        public TreeListNode(int id, TreeListNodes owner) {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner.TreeList, this);
            ViewNode = new TreeNode { Tag = this };
        }

        internal TreeNode ViewNode { get; }
        internal TreeListNodes Owner { get; set; }

        public int Id { get; }
        public TreeList TreeList => Owner.TreeList;
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => Owner.ParentNode;
        public object Tag { get; set; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public int Index => Owner.IndexOf(this);
        public TreeListNode NextNode { get { var i = Index + 1; return i < Owner.Count ? Owner[i] : null; } }
        public TreeListNode PrevNode { get { var i = Index - 1; return i >= 0 ? Owner[i] : null; } }
        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public bool Focused => TreeList?.FocusedNode == this;
        public bool Visible { get; set; } = true;

        public bool Expanded {
            get => ViewNode.IsExpanded;
            set { if (value) ViewNode.Expand(); else ViewNode.Collapse(); }
        }

        public bool Selected {
            get => TreeList?.Selection.Contains(this) == true;
            set { if (TreeList == null) return; if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }

        /// <summary>
        /// The state is kept as the TreeNode's checked flag, so Indeterminate is stored as
        /// unchecked and reads back as Unchecked, unlike XtraTreeList, which keeps all three
        /// states.
        /// </summary>
        public CheckState CheckState {
            get => ViewNode.Checked ? CheckState.Checked : CheckState.Unchecked;
            set => ViewNode.Checked = value == CheckState.Checked;
        }

        public bool Checked { get => ViewNode.Checked; set => ViewNode.Checked = value; }

        public int ImageIndex { get => ViewNode.ImageIndex; set => ViewNode.ImageIndex = value; }
        public int SelectImageIndex { get => ViewNode.SelectedImageIndex; set => ViewNode.SelectedImageIndex = value; }
        public int StateImageIndex { get => ViewNode.StateImageIndex; set => ViewNode.StateImageIndex = value; }

        object Key(object column) {
            switch (column) {
                case TreeListColumn c: return string.IsNullOrEmpty(c.FieldName) ? (object)c : c.FieldName;
                case int i when TreeList != null && i >= 0 && i < TreeList.Columns.Count: return Key(TreeList.Columns[i]);
                default: return column;
            }
        }

        public object GetValue(object column) => values.TryGetValue(Key(column) ?? string.Empty, out var v) ? v : null;

        public void SetValue(object column, object value) {
            values[Key(column) ?? string.Empty] = value;
            TreeList?.UpdateNodeText(this);
        }

        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }

        public string GetDisplayText(object column) {
            var c = column as TreeListColumn ?? (column is int i && TreeList != null && i < TreeList.Columns.Count ? TreeList.Columns[i] : TreeList?.Columns[column as string]);
            return TreeList != null && c != null ? TreeList.GetDisplayText(this, c) : Convert.ToString(GetValue(column));
        }

        public void ExpandAll() { ViewNode.ExpandAll(); }
        public void Collapse() => Expanded = false;
        public void Expand() => Expanded = true;
        public void Remove() => Owner.Remove(this);

        public override string ToString() => ViewNode.Text;
    }

    /// <summary>The children of a node (or the roots of the tree), kept in step with the TreeView.</summary>
    public class TreeListNodes : Collection<TreeListNode> {
        readonly bool detached;

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode) { TreeList = treeList; ParentNode = parentNode; }

        /// <summary>A plain list of nodes that stay where they are in the tree.</summary>
        public TreeListNodes(TreeList treeList) : this(treeList, null) { detached = true; }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public TreeListNode LastNode => Count > 0 ? this[Count - 1] : null;

        TreeNodeCollection ViewNodes => ParentNode?.ViewNode.Nodes ?? TreeList.ViewRoots;

        public TreeListNode Add(object[] nodeData) => TreeList.AppendNode(nodeData, ParentNode);

        protected override void InsertItem(int index, TreeListNode item) {
            if (detached) { base.InsertItem(index, item); return; }
            item.Owner = this;
            base.InsertItem(index, item);
            ViewNodes.Insert(Math.Min(index, ViewNodes.Count), item.ViewNode);
            TreeList.OnNodeAdded(item);
        }

        protected override void RemoveItem(int index) {
            var node = this[index];
            base.RemoveItem(index);
            if (detached) return;
            node.ViewNode.Remove();
            TreeList.OnNodeRemoved(node);
        }

        protected override void ClearItems() {
            var old = this.ToList();
            base.ClearItems();
            if (detached) return;
            ViewNodes.Clear();
            foreach (var n in old) TreeList.OnNodeRemoved(n);
        }

        protected override void SetItem(int index, TreeListNode item) { RemoveItem(index); InsertItem(index, item); }

        public TreeListNode[] ToArray() => Items.ToArray();
    }
}
