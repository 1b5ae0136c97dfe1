using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Helper.ExtendedTree
{
	public class NodesEventArgs : System.EventArgs
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nodes">Collection of selected nodes.</param>
		public NodesEventArgs(TreeListNode[] nodes)
		{
			// Stored as given: null is accepted and later changes to the array show through.
			Nodes = nodes;
		}

		/// <summary>
		/// Selected nodes.
		/// </summary>
		public TreeListNode[] Nodes { get; }
	} // class NodesEventArgs

} // namespace
