/*
 * Wraps a node sequence without copying it, so it reflects later changes to the source and
 * re-enumerates it on every Count; Values gives the nodes' data in the same order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    public class NodeCollection<T> : IEnumerable<INode<T>>
    {
        private readonly IEnumerable<INode<T>> _nodes;

        internal NodeCollection(IEnumerable<INode<T>> nodes)
        {
            _nodes = nodes;
        }

        public IEnumerable<INode<T>> Nodes => _nodes;

        public IEnumerable<T> Values => _nodes.Select(n => n.Data);

        public int Count => _nodes.Count();

        public IEnumerator<INode<T>> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
