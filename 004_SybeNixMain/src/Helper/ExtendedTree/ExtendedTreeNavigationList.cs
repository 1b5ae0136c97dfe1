using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Helper.ExtendedTree
{
    /// <summary>
    /// The history of the nodes the user jumped to in a tree, walked back and forth like a
    /// browser's history. A node that has left its tree comes back as null.
    /// </summary>
    public sealed class ExtendedTreeNavigationList
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private int _current = -1;

        /// <summary>
        /// While set, jumps are not recorded (the jumps that navigating itself causes).
        /// </summary>
        public bool Ignore { get; set; }

        public bool IsEmpty => _nodes.Count == 0;

        public bool CanNavigateForward => _current < _nodes.Count - 1;

        public bool CanNavigateBackward => _current > 0;

        public void NotifyJumpedTo(TreeListNode node)
        {
            if (Ignore || node == null || (_current >= 0 && _nodes[_current] == node))
            {
                return;
            }

            _nodes.RemoveRange(_current + 1, _nodes.Count - _current - 1);
            _nodes.Add(node);
            _current = _nodes.Count - 1;
        }

        /// <summary>
        /// Moves one entry on; at the end it stays on the current entry, dropping it when its
        /// node is gone, so that repeated calls always come to an end.
        /// </summary>
        public TreeListNode NavigateForward() => move(CanNavigateForward ? 1 : 0);

        public TreeListNode NavigateBackward() => move(CanNavigateBackward ? -1 : 0);

        /// <summary>
        /// Drops the entry before the current one when its node has left the tree.
        /// </summary>
        public void DeletePrevious()
        {
            if (_current > 0 && !isInTree(_nodes[_current - 1]))
            {
                _nodes.RemoveAt(_current - 1);
                _current--;
            }
        }

        /// <summary>
        /// Drops the entry after the current one when its node has left the tree.
        /// </summary>
        public void DeleteNext()
        {
            if (_current >= 0 && _current < _nodes.Count - 1 && !isInTree(_nodes[_current + 1]))
            {
                _nodes.RemoveAt(_current + 1);
            }
        }

        public void ClearAll()
        {
            _nodes.Clear();
            _current = -1;
        }

        public void ClearOne(Predicate<TreeListNode> delete)
        {
            for (var i = _nodes.Count - 1; i >= 0; i--)
            {
                if (delete(_nodes[i]))
                {
                    _nodes.RemoveAt(i);
                    if (i <= _current)
                    {
                        _current--;
                    }
                }
            }

            if (_current < 0 && _nodes.Count > 0)
            {
                _current = 0;
            }
        }

        private TreeListNode move(int step)
        {
            if (IsEmpty)
            {
                return null;
            }

            _current += step;
            var node = _nodes[_current];
            if (isInTree(node))
            {
                return node;
            }

            if (step == 0)
            {
                _nodes.RemoveAt(_current);
                _current = Math.Min(_current, _nodes.Count - 1);
            }

            return null;
        }

        private static bool isInTree(TreeListNode node) => node.TreeList?.FindNodeByID(node.Id) == node;
    }
}
