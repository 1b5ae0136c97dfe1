// Stand-in for DevExpress XtraTreeList: the selected nodes of a tree list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
    public class TreeListMultiSelection : IEnumerable<TreeListNode> {
        readonly TreeList owner;
        readonly List<TreeListNode> nodes = new List<TreeListNode>();

        readonly bool detached;

        internal TreeListMultiSelection(TreeList owner, bool attached) { this.owner = owner; detached = !attached; }

        /// <summary>A plain list of nodes, apart from the tree's own selection.</summary>
        public TreeListMultiSelection(TreeList owner) : this(owner, false) { }

        void Changed() { if (!detached) owner.OnSelectionChanged(); }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public bool Contains(TreeListNode node) => node != null && nodes.Contains(node);

        public void Add(TreeListNode node) {
            if (node == null || nodes.Contains(node)) return;
            if (!detached && !owner.OptionsSelection.MultiSelect) nodes.Clear();
            nodes.Add(node);
            Changed();
        }

        public void Remove(TreeListNode node) { if (nodes.Remove(node)) Changed(); }
        public void AddRemove(TreeListNode node) { if (Contains(node)) Remove(node); else Add(node); }
        public void Clear() { if (nodes.Count == 0) return; nodes.Clear(); Changed(); }

        public void Add(IEnumerable<TreeListNode> list) {
            foreach (var n in list) if (n != null && !nodes.Contains(n)) nodes.Add(n);
            Changed();
        }

        internal void Set(TreeListNode node) {
            nodes.Clear();
            if (node != null) nodes.Add(node);
            Changed();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
