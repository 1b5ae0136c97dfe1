/*
 * Extension helpers for DevExpress TreeList nodes that show, read, select, remove, bulk-add,
 * locate and re-parent nodes. A node's sibling collection is its parent's Nodes, or the tree
 * list's own Nodes for a top-level node, so several helpers take the TreeList explicitly to reach
 * that root collection. Null arguments throw ArgumentNullException, except in RemoveNode, which
 * ignores a null node.
 */
namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    internal static class TreeListNodeExtensionMethods
    {
        public static void EnsureVisible(this TreeListNode node, TreeList treeList)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (treeList == null)
            {
                throw new ArgumentNullException("treeList");
            }

            // The node's own Visible flag is set before asking the tree list to bring it into
            // view.
            node.Visible = true;
            treeList.MakeNodeVisible(node);
        }

        public static string GetNodeText(this TreeListNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            // A node not attached to any tree list yields null instead of reading a cell.
            if (node.TreeList == null)
            {
                return null;
            }

            // Reads the value in column index 0; a non-string value also yields null because of
            // the "as" cast.
            return node[0] as string;
        }

        public static void SelectNode(this TreeListNode node, TreeList treeList)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (treeList == null)
            {
                throw new ArgumentNullException("treeList");
            }

            // Clearing first leaves this node as the only selected one; focus then follows the
            // same node.
            treeList.Selection.Clear();
            treeList.Selection.AddRemove(node);
            treeList.FocusedNode = node;
        }

        public static void RemoveNode(this TreeListNode node, TreeList treeList)
        {
            if (node != null)
            {
                TreeListNode parent = node.ParentNode;

                // A top-level node has no parent, so it must be removed from the tree list's
                // Nodes; treeList is only checked on this path.
                if (parent == null)
                {
                    if (treeList == null)
                    {
                        throw new ArgumentNullException("treeList");
                    }

                    treeList.Nodes.Remove(node);
                }
                else
                {
                    parent.Nodes.Remove(node);
                }
            }
        }

        public static void AddNodeRange(this TreeListNodes nodes, IEnumerable<TreeListNode> nodesToAdd)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException("nodes");
            }

            if (nodesToAdd == null)
            {
                throw new ArgumentNullException("nodesToAdd");
            }

            // Nodes are added one at a time in enumeration order; an empty sequence adds nothing.
            foreach (TreeListNode node in nodesToAdd)
            {
                nodes.Add(node);
            }
        }

        public static int GetIndex(this TreeListNode node, TreeList treeList)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (treeList == null)
            {
                throw new ArgumentNullException("treeList");
            }

            // Counts the node's zero-based position among its siblings by reference, e.g. a
            // parent's third child gives 2; if the node is not found, the result is -1.
            TreeListNodes nodesOfParent = node.ParentNode == null ? treeList.Nodes : node.ParentNode.Nodes;
            int counter = 0;

            foreach (TreeListNode nodeItem in nodesOfParent)
            {
                if (nodeItem == node)
                {
                    return counter;
                }

                counter++;
            }

            return -1;
        }

        public static void MoveNodeToNewParent(this TreeListNode nodeToMove, TreeListNode newParentNode, TreeList sourceTreeList)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }

            if (newParentNode == null)
            {
                throw new ArgumentNullException("newParentNode");
            }

            if (sourceTreeList == null)
            {
                throw new ArgumentNullException("sourceTreeList");
            }

            // The move is delegated to the TreeList's MoveNode, which is given the new parent
            // node.
            sourceTreeList.MoveNode(nodeToMove, newParentNode);
        }
    }
}
