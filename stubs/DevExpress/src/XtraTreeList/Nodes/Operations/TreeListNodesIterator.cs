// Stand-in for DevExpress XtraTreeList.Nodes.Operations: walks the nodes of a tree list.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraTreeList.Nodes.Operations {
    public class TreeListNodesIterator {
        readonly TreeList treeList;
        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        /// <summary>All nodes, depth first.</summary>
        internal IEnumerable<TreeListNode> All() => Walk(treeList.Nodes);

        static IEnumerable<TreeListNode> Walk(IEnumerable<TreeListNode> nodes) {
            foreach (var n in nodes.ToList()) {
                yield return n;
                foreach (var c in Walk(n.Nodes)) yield return c;
            }
        }

        public void DoOperation(Action<TreeListNode> operation) { foreach (var n in All().ToList()) operation(n); }
        public void DoLocalOperation(Action<TreeListNode> operation, TreeListNodes nodes) { foreach (var n in Walk(nodes).ToList()) operation(n); }
    }
}
