namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    /// <summary>
    /// Determines the move direction of the currently selected item.
    /// </summary>
    public enum MoveDirection
    {
        /// <summary>
        /// Move up in the list.
        /// </summary>
        Up,

        /// <summary>
        /// Move down in the list.
        /// </summary>
        Down,
    }
}
