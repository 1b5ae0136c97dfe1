/*
 * Result of routing a command: processed here, or passed on to continue routing.
 */
namespace SybeNix.Main.CommandRouting
{
    public enum UICommandResult
    {
        WasProcessed = 0,
        ContinueRouting = 1,
    }
}
