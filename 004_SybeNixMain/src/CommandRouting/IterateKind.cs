/*
 * Chooses whether iteration walks a tree or a linear sequence.
 */
namespace SybeNix.Main.CommandRouting
{
    public enum IterateKind
    {
        Tree = 0x00,
        Linear = 0x01,
    }
}
