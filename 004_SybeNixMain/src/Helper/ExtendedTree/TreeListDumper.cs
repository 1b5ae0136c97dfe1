using System.Text;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Helper.ExtendedTree
{
	/// <summary>
	/// Helper for dumping the contents of a TreeList.
	/// </summary>
	public static class TreeListDumper
	{
		/// <summary>
		/// Underscores per level; a level-2 node gets four before its space.
		/// </summary>
		private const int indentAmount=2;

		/// <summary>
		/// Entry point for dumping the contents of the specified TreeList.
		/// Currently does nothing.
		/// </summary>
		public static void Dump(TreeList tree, string additionalText)
		{
		}

		/// <summary>
		/// Returns a string dump of the entire tree.
		/// </summary>
		private static string coreDump(TreeList tree)
		{
			StringBuilder sb=new StringBuilder();
			// Root nodes start at level 0, so their lines have no underscores.
			foreach(TreeListNode tln in tree.Nodes) { coreDumpOneLevel(sb, tln, 0); }
			// Trim drops the last line break and the leading space of the first line only.
			return sb.ToString().Trim();
		}

		/// <summary>
		/// Recursive routine to dump one level of the tree, and any child nodes.
		/// </summary>
		private static void coreDumpOneLevel(StringBuilder sb, TreeListNode node, int indentLevel)
		{
			// Indent this level of the tree.
			string s=new string('_',indentLevel*indentAmount)+" ";

			// Note if it has children.
			if(node.Expanded) { s+="- "; } else if(!node.Expanded && node.HasChildren) { s+="+ "; } else if(!node.Expanded && !node.HasChildren) { s+="  "; }

			// Note if it has the focus. Selected is similar.
			if(node.Focused) { s+="* "; }

			// Dump this node.
			if(node.Selected) { s+="["; }
			s+=node.GetNodeText();
			if(node.Selected) { s+="]"; }
			if(node.Selected) { s+=" (selected)"; }
			if(node.Focused) { s+=" (focused)"; }
			// A collapsed, selected node with children at level 1 gives "__ + [Text] (selected)".
			sb.AppendLine(s);

			// Recurse on any subnodes.
			foreach(TreeListNode tln in node.Nodes) { coreDumpOneLevel(sb,tln,indentLevel+1); }
		}
	} // class TreeListDumper
} // namespace
