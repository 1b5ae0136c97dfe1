using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Helper.ExtendedTree
{
   /// <summary>
   ///   <title>TreeListNodeExtensionMethods</title>
   ///   <summary>
   ///     ExtensionMethods fuer <see cref="TreeListNode" />
   ///   </summary>
   /// </summary>
   internal static class TreeListNodeExtensionMethods
   {
      /// <summary>
      ///   Ein Node visible machen und ihn innerhalb eines TreeList an eine sichtbare Position scrollen.
      /// </summary>
      /// <param name="node">Der Node der visible gemacht werden soll.</param>
      /// <param name="treeList">Der TreeList in dem <paramref name="node" /> liegt.</param>
      public static void EnsureVisible(this TreeListNode node, TreeList treeList)
      {
         // Both arguments are required; a null throws before the node or the tree list is touched.
         if (node == null)
         {
            throw new ArgumentNullException(nameof(node));
         }

         if (treeList == null)
         {
            throw new ArgumentNullException(nameof(treeList));
         }


         // kann zu einer NullReferenceException fuehren, wenn der Node nicht im treeList liegt.
         try
         {
            // The node is unhidden before scrolling so that there is a displayed row to scroll to.
            // If the exception below occurs after this step, the node stays visible but is not
            // scrolled into view.
            node.Visible = true;

            treeList.MakeNodeVisible(node);
         }
         catch (NullReferenceException)
         {
         }
      }
      /// <summary>
      /// Den Text der ersten Spalte des Nodes bekommen.
      /// </summary>
      /// <param name="node">Der Node</param>
      /// <returns>the text</returns>
      public static string GetNodeText(this TreeListNode node)
      {
         if (node == null)
         {
            throw new ArgumentNullException(nameof(node));
         }

         // A node that belongs to no tree list yields null, and so does a first-column value that
         // is not a string.
         if (node.TreeList == null)
         {
            return null;
         }
         return node[0] as string;
      }
      /// <summary>
      ///   Einen Node im treeList selektieren.
      /// </summary>
      /// <param name="node">Der Node der selektiert werden soll.</param>
      /// <param name="treeList">Der in dem der Node selektiert werden soll.</param>
      public static void SelectNode(this TreeListNode node, TreeList treeList)
      {
         if (node == null)
         {
            throw new ArgumentNullException(nameof(node));
         }

         if (treeList == null)
         {
            throw new ArgumentNullException(nameof(treeList));
         }

         // Clearing first leaves this node as the only selected one, and focus is then moved to
         // the same node.
         treeList.Selection.Clear();
         treeList.Selection.AddRemove(node);
         treeList.FocusedNode = node;
      }
      /// <summary>
      /// Den Node ein TreeList entfernen.
      /// </summary>
      /// <param name="node">Der Node</param>
      /// <param name="treeList">the treelist</param>
      public static void RemoveNode(this TreeListNode node, TreeList treeList)
      {
         // A null node is ignored. A root node has no parent, so it is removed from the tree
         // list's top-level nodes, and nothing happens when the tree list is null.
         if (node != null)
         {
            TreeListNode parentNode = node.ParentNode;
            if (parentNode == null)
            {
               treeList?.Nodes.Remove(node);
            }
            else
            {
               parentNode.Nodes.Remove(node);
            }
         }
      }
      /// <summary>
      ///   Eine Liste von Nodes einem TreeListNodeList hinzufuegen
      /// </summary>
      /// <param name="nodes">Die Node-Liste, in der die Nodes hinzugefuegt werden sollen</param>
      /// <param name="nodesToAdd">Die Nodes die hinzugefuegt werden sollen</param>
      public static void AddNodeRange(this MyTreeListNodeList nodes, IEnumerable<TreeListNode> nodesToAdd)
      {
         if (nodes == null)
         {
            throw new ArgumentNullException(nameof(nodes));
         }

         if (nodesToAdd == null)
         {
            throw new ArgumentNullException(nameof(nodesToAdd));
         }
         // Nodes are added one by one in enumeration order; an empty sequence leaves the list
         // unchanged.
         foreach (TreeListNode node in nodesToAdd)
         {
            nodes.Add(node);
         }
      }
      /// <summary>
      ///   Den Index eines Nodes in den Kind-Nodes seines Eltern-Nodes bekommen.
      /// </summary>
      /// <param name="node">Der Node</param>
      /// <param name="treeList">Der TreeList in dem der Node liegt.</param>
      /// <returns>Den 0-basierten Index des Nodes.</returns>
      public static int GetIndex(this TreeListNode node, TreeList treeList)
      {
         if (node == null)
         {
            throw new ArgumentNullException(nameof(node));
         }

         if (treeList == null)
         {
            throw new ArgumentNullException(nameof(treeList));
         }

         // Root nodes have no parent, so their position is looked up among the tree list's
         // top-level nodes. The result is -1 when the node is not found there, e.g. a root node of
         // another tree list.
         TreeListNodes nodesOfParent = node.ParentNode == null ? treeList.Nodes : node.ParentNode.Nodes;
         int index = 0;
         foreach (TreeListNode aNode in nodesOfParent)
         {
            if (aNode == node)
            {
               return index;
            }
            index++;
         }

         // sollte nicht passieren
         return -1;
      }
      /// <summary>
      /// Einen Node in einer anderen Node verschieben
      /// </summary>
      /// <param name="nodeToMove">Der Node der verschoben werden soll.</param>
      /// <param name="newParentNode">Der Node in den der Node verschoben werden soll.</param>
      /// <param name="sourceTreeList">Der TreeList in dem der Node liegt.</param>
      public static void MoveNodeToNewParent(this TreeListNode nodeToMove, TreeListNode newParentNode, TreeList sourceTreeList)
      {
         // Unlike RemoveNode, null arguments throw here instead of being ignored.
         if (nodeToMove == null)
         {
            throw new ArgumentNullException(nameof(nodeToMove));
         }

         if (newParentNode == null)
         {
            throw new ArgumentNullException(nameof(newParentNode));
         }

         if (sourceTreeList == null)
         {
            throw new ArgumentNullException(nameof(sourceTreeList));
         }
         // ReSharper disable once PossibleNullReferenceException
         sourceTreeList.MoveNode(nodeToMove, newParentNode);
      }
   }
}
