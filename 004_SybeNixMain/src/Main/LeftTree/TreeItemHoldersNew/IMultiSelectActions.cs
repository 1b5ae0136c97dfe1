/*
 * Lets a tree item report whether cut, copy and delete are allowed for a multiple selection, and
 * carry those actions out.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    interface IMultiSelectActions
    {
        bool MultiSelectCanCut { get; }
        bool MultiSelectCanCopy { get; }
        bool MultiSelectCanDelete { get; }

        void MultiSelectDoCut();
        void MultiSelectDoCopy();
        void MultiSelectDoDelete();
    }
}
