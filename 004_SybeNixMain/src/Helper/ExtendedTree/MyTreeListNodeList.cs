using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Helper.ExtendedTree
{
	/// <summary>
	/// Wrapper on a list of TreeListNodes in a treelist.
	/// </summary>
	public sealed class MyTreeListNodeList : System.Collections.Generic.List<TreeListNode>
	{
		///<summary>Constructor</summary>
		public MyTreeListNodeList(System.Collections.Generic.IEnumerable<TreeListNode> nodes)
		{
			// A null sequence gives an empty list, and Tree stays null with this constructor.
			if(nodes!=null) { AddRange(nodes);}
		}

		///<summary>Constructor</summary>
		public MyTreeListNodeList(TreeList tree = null)
		{
			Tree = tree;
		}

		/// <summary>
		/// Returns the first node.
		/// </summary>
		public TreeListNode FirstNode
		{
			// Null when the list is empty.
			get { return this.FirstOrDefault(); }
		}

		/// <summary>
		/// Default tree this node list belongs to.
		/// </summary>
		public TreeList Tree { get; set; }
	}
}
