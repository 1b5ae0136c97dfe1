namespace SybeNix.Main.MiscHelper
{
    /// <summary>
    /// The request of the helper service's Ping; it carries no values.
    /// </summary>
    public class MiscPingInformation
    {
    }
}
