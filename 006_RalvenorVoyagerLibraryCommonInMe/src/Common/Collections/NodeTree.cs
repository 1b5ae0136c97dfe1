/*
 * A tree in which every node is itself a NodeTree holding its data, its parent and a list of
 * children. NewTree makes the root, with no parent and default data, and AddChild grows the tree.
 * All, Count, Find and ToStringRecursive walk the nodes below this one depth first, each parent
 * before its children, and never include this node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    public class NodeTree<T> : ITree<T>
    {
        private readonly List<NodeTree<T>> _children = new List<NodeTree<T>>();
        private readonly NodeTree<T> _parent;

        private NodeTree(NodeTree<T> parent, T data)
        {
            _parent = parent;
            Data = data;
        }

        public static ITree<T> NewTree() => new NodeTree<T>(null, default(T));

        public T Data { get; set; }
        public INode<T> Parent => _parent;
        /// <summary>
        /// The root has depth -1, so its children are at 0 and theirs at 1.
        /// </summary>
        public int Depth => _parent == null ? -1 : _parent.Depth + 1;
        /// <summary>
        /// Wraps the live child list, so children added later show up in a collection taken
        /// earlier.
        /// </summary>
        public NodeCollection<T> Nodes => new NodeCollection<T>(_children);
        public NodeCollection<T> DirectChildren => Nodes;
        public NodeCollection<T> All => new NodeCollection<T>(descendants());
        public int Count => descendants().Count();

        public INode<T> AddChild(T data)
        {
            var child = new NodeTree<T>(this, data);
            _children.Add(child);
            return child;
        }

        public INode<T> Find(Func<T, bool> match) => descendants().FirstOrDefault(n => match(n.Data));

        public void Clear() => _children.Clear();

        public string ToStringRecursive(Func<INode<T>, string> format)
        {
            var sb = new StringBuilder();
            foreach (var node in descendants()) sb.Append(format(node));
            return sb.ToString();
        }

        public override string ToString() => Data?.ToString() ?? string.Empty;

        private IEnumerable<INode<T>> descendants()
        {
            foreach (var child in _children)
            {
                yield return child;
                foreach (var node in child.descendants()) yield return node;
            }
        }
    }
}
