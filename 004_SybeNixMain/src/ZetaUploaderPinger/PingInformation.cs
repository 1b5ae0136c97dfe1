namespace SybeNix.Main.ZetaUploaderPinger
{
    /// <summary>
    /// The request of the upload server's Ping; it carries no values.
    /// </summary>
    public class PingInformation
    {
    }
}
