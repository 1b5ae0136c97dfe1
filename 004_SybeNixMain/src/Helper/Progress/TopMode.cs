/*
 * Window stacking mode for progress: automatic, topmost or normal.
 */
namespace SybeNix.Main.Helper.Progress
{
    public enum TopMode
    {
        Auto = 0,
        TopMost = 1,
        Normal = 2
    }
}
