namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
    /// <summary>
    /// Supports actions of several items of the same type together,
    /// for example copying a lot of test units or cases.
    /// </summary>
    interface IMultiSelectActions
    {
        /// <summary>
        /// Each flag is read before its matching MultiSelectDo call to enable or hide the command
        /// across all selected items.
        /// </summary>
        bool MultiSelectCanCut { get; }
        bool MultiSelectCanCopy { get; }
        bool MultiSelectCanDelete { get; }

        /// <summary>
        /// Acts on the whole selection at once instead of item by item.
        /// </summary>
        void MultiSelectDoCut();
        void MultiSelectDoCopy();
        void MultiSelectDoDelete();
    }
}
