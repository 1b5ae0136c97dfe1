/*
 * Adapts an ExtendedTreeTraverser delegate to the IExtendedTreeTraverser interface; TraverseNode
 * forwards each call to it.
 */
using System.Diagnostics;
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Helper.ExtendedTree
{
	public sealed class ExtendedTreeTraverserDelegateWrapper: IExtendedTreeTraverser
	{
		private readonly ExtendedTreeTraverser _traverser;

		public ExtendedTreeTraverserDelegateWrapper(ExtendedTreeTraverser traverser)
		{
			// Only debug builds check this; otherwise a null delegate fails later, when
			// TraverseNode invokes it.
			Debug.Assert(traverser!=null, "traverser!=null");
			_traverser = traverser;
		}

		public void TraverseNode(ExtendedTreeTraverseInfo traverseInfo)
		{
			_traverser(traverseInfo);
		}
	}
}
