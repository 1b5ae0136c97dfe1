using System;

namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    /// <summary>
    /// A node of an <see cref="ITree{T}"/>: its data, its parent and its children.
    /// </summary>
    public interface INode<T>
    {
        T Data { get; set; }

        /// <summary>The parent node; null for the tree itself.</summary>
        INode<T> Parent { get; }

        /// <summary>0 for the children of the tree, 1 for theirs, and so on.</summary>
        int Depth { get; }

        /// <summary>The direct children.</summary>
        NodeCollection<T> Nodes { get; }

        NodeCollection<T> DirectChildren { get; }

        /// <summary>All nodes below this one, depth first.</summary>
        NodeCollection<T> All { get; }

        /// <summary>The number of nodes below this one.</summary>
        int Count { get; }

        INode<T> AddChild(T data);

        /// <summary>The first node below this one whose data matches, depth first; else null.</summary>
        INode<T> Find(Func<T, bool> match);

        void Clear();

        /// <summary>The texts of all nodes below this one, depth first, joined.</summary>
        string ToStringRecursive(Func<INode<T>, string> format);
    }
}
