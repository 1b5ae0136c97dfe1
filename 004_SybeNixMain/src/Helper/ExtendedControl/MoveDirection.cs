/*
 * Direction in which an item moves: up or down.
 */
namespace SybeNix.Main.Helper.ExtendedControl
{
    public enum MoveDirection
    {
        Up = 0,
        Down = 1
    }
}
