/*
 * How a progress window is centered: automatically, on its parent, on the screen or by a delegate.
 */
namespace SybeNix.Main.Helper.Progress
{
    public enum CenterMode
    {
        Auto = 0,
        Parent = 1,
        Screen = 2,
        Delegate = 3,
    }
}
