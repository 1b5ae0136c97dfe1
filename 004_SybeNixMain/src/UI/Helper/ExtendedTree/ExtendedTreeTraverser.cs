using System;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Delegate for traversing the nodes.
    /// </summary>
    public delegate void ExtendedTreeTraverser (ExtendedTreeTraverseInfo traverseInfo);
}
