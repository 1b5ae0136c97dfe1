/*
 * Exposes one read-only Guid property, UniqueID, on implementing types.
 */
using System;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public interface IUniqueID
    {
        Guid UniqueID { get; }
    }
}
