using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Main.LeftTree
{
    /// <summary>
    /// Where a search for an object in the tree's hierarchy ended: the object's own node, or the
    /// deepest ancestor node found below which the search goes on. Both are null when nothing matched.
    /// </summary>
    internal class LocateResult
    {
        public TreeListNode ExactMatchingNode { get; set; }

        public TreeListNode FurtherStartSearchingNode { get; set; }
    }
}
