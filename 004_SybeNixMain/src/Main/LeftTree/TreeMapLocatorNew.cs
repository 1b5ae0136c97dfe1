/*
 * Keeps a lookup from database objects to the tree nodes that show them, so a node can be found by
 * its object without walking the tree. The tree reports added and removed nodes through
 * NotifyAdded and NotifyRemoved, Locate reads the map, and Clear empties it when the tree's nodes
 * are cleared. Objects are keyed by ID plus runtime type name.
 */
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using System;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree
{
    public class TreeMapLocatorNew
    {
        private readonly ExtendedTreeListControl _treeView;
        /// <summary>
        /// The key comes from generateKey; the value keeps both node and object, though Locate
        /// returns only the node.
        /// </summary>
        private readonly Dictionary<string, MyTuple<TreeListNode, DBObjectBase>> _map = new Dictionary<string, MyTuple<TreeListNode, DBObjectBase>>();

        public TreeMapLocatorNew(ExtendedTreeListControl treeView)
        {
            _treeView = treeView;
        }

        public ExtendedTreeListControl TreeView
        {
            get
            {
                return _treeView;
            }
        }

        /// <summary>
        /// Null or empty objects are ignored. A second add with the same ID and type overwrites the
        /// earlier entry, so the latest node wins.
        /// </summary>
        public void NotifyAdded(TreeListNode node, DBObjectBase obj)
        {
            if (!DBObjectBase.IsNullOrEmpty(obj))
            {
                string key = generateKey(obj);
                _map[key] = new MyTuple<TreeListNode, DBObjectBase>(node, obj);
            }
        }

        public void NotifyRemoved(DBObjectBase obj)
        {
            if (!DBObjectBase.IsNullOrEmpty(obj))
            {
                string key = generateKey(obj);
                _map.Remove(key);
            }
        }

        /// <summary>
        /// Objects without a node are skipped, so the result can be shorter than the input; a null
        /// collection yields an empty list.
        /// </summary>
        public MyTreeListNodeList Locate(DBObjectBaseCollection objs)
        {
            MyTreeListNodeList result = new MyTreeListNodeList(_treeView);
            if (objs != null)
            {
                foreach (DBObjectBase obj in objs)
                {
                    TreeListNode treeListNode = Locate(obj);
                    if (treeListNode != null)
                    {
                        result.Add(treeListNode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Null or empty objects and objects never added both give null.
        /// </summary>
        public TreeListNode Locate(DBObjectBase obj)
        {
            if (DBObjectBase.IsNullOrEmpty(obj))
            {
                return null;
            }
            string key = generateKey(obj);
            if (_map.TryGetValue(key, out var value))
            {
                return value.Item1;
            }
            return null;
        }

        /// <summary>
        /// For a numeric ID 7 on a type named Foo the key is "0007-Foo"; longer IDs are not cut, so
        /// 12345 gives "12345-Foo".
        /// </summary>
        private static string generateKey(DBObjectBase obj)
        {
            if (DBObjectBase.IsNullOrEmpty(obj))
            {
                throw new ArgumentNullException("obj");
            }
            return string.Format("{0:0000}-{1}", obj.ID, obj.GetType().Name);
        }

        public void Clear()
        {
            _map.Clear();
        }
    }
}
